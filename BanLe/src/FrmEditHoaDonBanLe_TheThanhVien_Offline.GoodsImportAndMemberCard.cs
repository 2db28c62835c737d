/*
 * Handles part of the retail invoice form: deleting and importing invoice lines, stock hints,
 * payment fields, and member card lookup. Deleting a grid line writes a usage-log entry first and
 * only then removes the line from the database. The Excel import reads codes, quantities and
 * discounts into the first dependent voucher's line table, asks once how to treat duplicates, and
 * can export the rejected rows. Member cards are looked up from the combo or from a scanned code,
 * gated by the _TimeStart/_TimeEnd/_Finished timing fields. The found reward balance is kept in
 * _DiemTichLuy, which drives the deduction checkbox and the change calculation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lists;
using Vouchers;
using BasicForms;
using KhuyenMai;
using GeneralLibs;
using System.Data.SqlClient;
using System.Collections;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Offline : FrmBase
    {
        #region Events
        #region Grid Events
        /// <summary>
        /// Runs when a grid line is removed. It writes an audit entry before deleting the line from
        /// the database. If writing the entry fails, the exception is rethrown to the outer catch,
        /// which shows it and returns, so the database delete is skipped.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid sanPhamID = Guid.Empty;
                Guid khoID = Guid.Empty;

                // A line with no product Guid keeps Guid.Empty, so the catalogue lookup below
                // finds no item and the shorter log text, built from the line ID, is used.
                if (row["VatTuHangHoa1ID"] is Guid)
                    sanPhamID = (Guid)row["VatTuHangHoa1ID"];

                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                    khoID = (Guid)cmbKho.EditValue;

                VatTuHangHoa hangHoa = DanhMucVatTuHangHoa.Instance.GetByID(sanPhamID);
                string noidung = "";
                try
                {
                    if (hangHoa != null)
                    {
                        // Convert.ToInt32 rounds a decimal quantity to the nearest even integer
                        // (2.5 is logged as 2). A DBNull quantity throws here, and that also stops
                        // the delete.
                        noidung = string.Format("Khoản mục HĐBL mà chưa lưu: {0}, Giá bán lẻ: {1} đ,SL: {2}, trong chứng từ {3}", hangHoa.Ma, hangHoa.GiaBia, Convert.ToInt32(row["Value1"]), txtSo.Text);
                    }
                    else
                    {
                        noidung = string.Format("Khoản mục HĐBL mà chưa lưu: {0}, trong chứng từ {1}", row["KhoanMucChungTuID"], _ChungTu.So);
                    }
                    Lists.NhatKySuDung.Insert2DB("Xóa", noidung);
                }
                catch (SqlException sqlEx)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                }
                catch (System.Exception ex)
                {
                    if (ex is CustomException)
                        throw (CustomException)ex;
                    else
                        throw new Exception(ex.Message);
                }

                // Reached only after the log entry was written; any failure here goes to the outer
                // catch.
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return;
            }
        }

        /// <summary>
        /// Shows the stock hint for a product in the grid. Without a warehouse selected there is
        /// nothing to compute, so it returns quietly.
        /// </summary>
        private void customGridKhoanMuc_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                return;

            try
            {
                // Stock is computed for the chosen warehouse as of the invoice date. The form size
                // is passed so the hint label can be placed inside it.
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same stock hint as the grid handler, raised from the product code combo instead of the
        /// grid.
        /// </summary>
        private void cmbMaHang_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                return;

            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// When the tax rate changes on an invoice that is still being edited, every line is
        /// touched again. Saved or undefined invoices and an empty rate are ignored.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.Saved || _EditState == EditState.Undefined)
                    return;

                if (!(cmbThueSuat.EditValue is Guid) ||
                    (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    return;

                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                // Value8 is parsed and written back unchanged, so each row goes through a column
                // change with no arithmetic done here. A value that does not parse (such as
                // DBNull, whose text is empty) ends the loop, and the error is only logged.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    decimal value8 = Convert.ToDecimal(row["Value8"].ToString());
                    row["Value8"] = value8;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void cmbTimKiemHangHoa_RequireHideThongTinTonKho(object sender)
        {
        }

        /// <summary>
        /// Builds the empty table that collects import rows that could not be added, for the
        /// optional export at the end of the import.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable datatable = new DataTable();
            try
            {
                datatable.Columns.Add("Mã", typeof(string));
                datatable.Columns.Add("Số lượng", typeof(decimal));
                datatable.Columns.Add("Giá bán", typeof(decimal));
                datatable.Columns.Add("Chiết khấu", typeof(int));
                // The note column exists only for stores whose name contains VALRAREL; every write
                // to "Ghi chú" below checks the same condition, or it would hit a missing column.
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                    datatable.Columns.Add("Ghi chú", typeof(string));
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
            return datatable;
        }

        /// <summary>
        /// Imports invoice lines from an Excel sheet. Row 1 is a header. Each row holds the code in
        /// column 2, quantity in column 3, price in column 4, discount in column 5 and note in
        /// column 6. A customer must be chosen first.
        /// </summary>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            object doiTuongInGrid = cmbDoiTuong.EditValue;
            if (!(doiTuongInGrid is Guid) || (Guid)doiTuongInGrid == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }

            // Becomes true as soon as any row is rejected or skipped; it decides whether the
            // export prompt appears at the end.
            bool Sai = false;
            DataTable datatable = PreparingTable();

            Microsoft.Office.Interop.Excel.ApplicationClass xls = null;
            Microsoft.Office.Interop.Excel.Workbook workbook;
            Microsoft.Office.Interop.Excel.Worksheet worksheet;
            Microsoft.Office.Interop.Excel.Range range;

            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Excel file|*.xlsx;*.xls";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string fileName = ofd.FileName;
                    xls = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // The workbook is opened read-only, and Close(false, ...) below discards any
                    // changes, so the source file is never written.
                    workbook = xls.Workbooks.Open(fileName, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;
                    range = worksheet.UsedRange;

                    //Bắt đầu từ hàng thứ 2, cần ít nhất 4 cột
                    if (range.Columns.Count >= 4)
                    {
                        Hashtable hashtable = new Hashtable();
                        bool? TatCa, BusinessFalse, BusinessTrue;
                        TatCa = null;
                        BusinessTrue = null;
                        BusinessFalse = null;

                        // Rows are read through UsedRange.Rows.Count, starting at 2 to skip the
                        // header.
                        for (int i = 2; i <= range.Rows.Count; i++)
                        {
                            try
                            {
                                string ma = "";
                                decimal soluong = new decimal(0);
                                decimal giaban = new decimal(0);
                                string Ghichu = "";
                                decimal value8 = new decimal(0);

                                VatTuHangHoa vatTuHangHoa = null;

                                // Each cell is read in its own try block, so an empty or
                                // non-numeric cell leaves that field at "" or 0 instead of
                                // rejecting the whole row.
                                try
                                {
                                    ma = (((Microsoft.Office.Interop.Excel.Range)range.Cells[i, 2]).Text).ToString().Trim();
                                }
                                catch (Exception) { }

                                try
                                {
                                    soluong = Convert.ToDecimal((((Microsoft.Office.Interop.Excel.Range)range.Cells[i, 3]).Value2).ToString().Trim());
                                }
                                catch (Exception) { }

                                try
                                {
                                    giaban = decimal.Parse((((Microsoft.Office.Interop.Excel.Range)range.Cells[i, 4]).Value2).ToString().Trim());
                                }
                                catch (Exception) { }

                                try
                                {
                                    value8 = decimal.Parse((((Microsoft.Office.Interop.Excel.Range)range.Cells[i, 5]).Value2).ToString().Trim());
                                }
                                catch (Exception) { }

                                try
                                {
                                    Ghichu = (((Microsoft.Office.Interop.Excel.Range)range.Cells[i, 6]).Value2).ToString();
                                }
                                catch (Exception) { }

                                // A row with quantity and price but no code is reported by index i
                                // - 2 and skipped; Excel row 5 is shown as row 3. A blank code
                                // with a zero quantity or price falls through to the branches
                                // below. There neither adds nor reports it, so it is dropped
                                // silently.
                                if (ma == "" && soluong != new decimal(0) && giaban != new decimal(0))
                                {
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }

                                vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);

                                // Lines go into the first dependent voucher's line table, not into
                                // _ChungTu's own list.
                                ChungTu hddangchon = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();

                                if (ma != "" && vatTuHangHoa != null)
                                {
                                    // The product ID is inserted into the filter string, so the
                                    // match is on the exact Guid text.
                                    DataRow[] dataRow = hddangchon.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'",
                                        vatTuHangHoa.ID));
                                    if (dataRow.Length == 0)
                                    {
                                        DataRow rowadd = hddangchon.DanhSachKhoanMuc.DataTable.NewRow();
                                        rowadd["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                        // The invoice line takes the catalogue cover price
                                        // (GiaBia). The price read from column 4 is only written
                                        // into the rejection table.
                                        rowadd["Value12"] = vatTuHangHoa.GiaBia;
                                        rowadd["Value1"] = soluong;
                                        rowadd["Value8"] = value8;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            rowadd["Text1"] = Ghichu;

                                        hddangchon.DanhSachKhoanMuc.DataTable.Rows.Add(rowadd);
                                    }
                                    else
                                    {
                                        // Relabels the three standard buttons as overwrite, add-to
                                        // and skip before showing the dialog.
                                        MessageBoxManager.Abort = "Ghi đè";
                                        MessageBoxManager.Retry = "Cộng dồn";
                                        MessageBoxManager.Ignore = "Bỏ qua";
                                        MessageBoxManager.Register();

                                        // The question is asked only at the first duplicate.
                                        // Because all three flags are set together, every later
                                        // duplicate in the same file reuses that answer without
                                        // asking again.
                                        if (!TatCa.HasValue && !BusinessTrue.HasValue && !BusinessFalse.HasValue)
                                        {
                                            switch (MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vatTuHangHoa.Ma),
                                                "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                            {
                                                // Abort means overwrite: the existing line takes the
                                                // file's quantity, discount and note.
                                                case DialogResult.Abort:
                                                    TatCa = true;
                                                    BusinessTrue = false;
                                                    BusinessFalse = false;
                                                    break;
                                                // Retry means add: quantities are summed. For
                                                // example, an existing 5 plus 3 from the file gives
                                                // 8.
                                                case DialogResult.Retry:
                                                    TatCa = false;
                                                    BusinessTrue = true;
                                                    BusinessFalse = false;
                                                    break;
                                                // Ignore means skip: the existing line stays as it
                                                // was, and the file row is copied to the rejection
                                                // table.
                                                case DialogResult.Ignore:
                                                    TatCa = false;
                                                    BusinessTrue = false;
                                                    BusinessFalse = true;
                                                    break;
                                            }
                                        }

                                        if (TatCa.HasValue && (bool)TatCa)
                                        {
                                            dataRow[0]["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                            dataRow[0]["Value12"] = vatTuHangHoa.GiaBia;
                                            dataRow[0]["Value1"] = soluong;
                                            dataRow[0]["Value8"] = value8;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                dataRow[0]["Text1"] = Ghichu;
                                        }
                                        else
                                        {
                                            if (BusinessTrue.HasValue && (bool)BusinessTrue)
                                            {
                                                dataRow[0]["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                                dataRow[0]["Value12"] = vatTuHangHoa.GiaBia;
                                                // If the stored quantity is not a decimal (for
                                                // example DBNull on a fresh line), the file quantity
                                                // replaces it instead of being added.
                                                if (dataRow[0]["Value1"] is decimal)
                                                    dataRow[0]["Value1"] = (decimal)dataRow[0]["Value1"] + soluong;
                                                else
                                                    dataRow[0]["Value1"] = soluong;

                                                dataRow[0]["Value8"] = value8;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    dataRow[0]["Text1"] = Ghichu;
                                            }
                                            else
                                            {
                                                Sai = true;

                                                DataRow row = datatable.NewRow();
                                                if (ma != "")
                                                {
                                                    row["Mã"] = ma;
                                                    row["Số lượng"] = soluong;
                                                    row["Giá bán"] = giaban;
                                                    row["Chiết khấu"] = value8;
                                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                        row["Ghi chú"] = Ghichu;
                                                    datatable.Rows.Add(row);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Codes not found in the catalogue are rejected and listed for
                                    // export with the values read from the file.
                                    if (ma != "")
                                    {
                                        Sai = true;
                                        DataRow row = datatable.NewRow();
                                        row["Mã"] = ma;
                                        row["Số lượng"] = soluong;
                                        row["Giá bán"] = giaban;
                                        row["Chiết khấu"] = value8;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            row["Ghi chú"] = Ghichu;
                                        datatable.Rows.Add(row);
                                    }

                                    // Codes not found are added to the hashtable; a code that
                                    // appears twice in the file and is still unknown is kept
                                    // only once.
                                    if (ma != "" && !hashtable.ContainsKey(ma))
                                        hashtable.Add(ma, null);
                                }
                            }
                            catch (SqlException sqlEx)
                            {
                                // A failure inside a row is rethrown, ending the whole loop. The
                                // outer catch reports it, and the finally still quits Excel.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                            }
                            catch (System.Exception ex)
                            {
                                if (ex is CustomException)
                                    throw (CustomException)ex;
                                else
                                    throw new Exception(ex.Message);
                            }
                        }
                    }

                    workbook.Close(false, fileName, true);
                    // Totals are recalculated once after all rows are in, rather than after each
                    // row.
                    FillTongCong();
                    FrmProgressBar.FinishShowProgress();

                    // The export prompt appears only if at least one row was rejected or skipped.
                    if (Sai && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", datatable);
                    }
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Excel is quit and its COM object released even after an error, so no hidden
                // Excel process is left behind. A failing Quit is ignored so the release still
                // runs.
                FrmProgressBar.FinishShowProgress();
                if (xls != null)
                {
                    try { xls.Quit(); }
                    catch (Exception) { }
                    if (System.Runtime.InteropServices.Marshal.IsComObject(xls))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(xls);
                    xls = null;
                }
            }
        }

        /// <summary>
        /// While the invoice is being created or edited, paying by card fills the amount handed
        /// over with the full total, and unticking clears it. On a saved invoice, the flag is
        /// written to TrueFalse1 and stored at once.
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

            if (_EditState == EditState.Saved)
            {
                _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                _ChungTu.Update2DB();
            }
        }

        #region SỰ KIỆN
        //--Đăng ký khách hàng
        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                // Holding Ctrl opens the loyal-customer list instead of the new-customer form.
                if (ModifierKeys == Keys.Control)
                {
                    ListForms.FrmDanhMucKhachHangThanThiet frm = new ListForms.FrmDanhMucKhachHangThanThiet();
                    frm.ShowDialog();
                }
                else
                {
                    ListForms.FrmEditKhachHangThanThiet frmkh = new ListForms.FrmEditKhachHangThanThiet(null);
                    // A newly created customer is selected on the invoice only when the dialog
                    // returns OK.
                    if (frmkh.ShowDialog() == DialogResult.OK)
                    {
                        DoiTuongNghiepVu kh = (DoiTuongNghiepVu)frmkh.DoiTuong;
                        cmbDoiTuong.EditValue = kh.ID;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }

        }

        //--Nhận trả lại hàng
        private void btnNhanTraLai_Click(object sender, EventArgs e)
        {
            // Opens a non-modal return-goods form for a new voucher whose type is looked up by the
            // code "HangBanTraLai".
            try
            {
                Form frm = null;

                frm = new BanHang.FrmEditHangBanTraLaiBanLe(
                        ChungTu.CreateNew(((Lists.DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai")).ID));
                if (frm != null)
                {
                    frm.Show();
                    frm.BringToFront();
                    Application.OpenForms[frm.Name].Focus();
                    // If focus did not move to the new form, this form is sent back so the return
                    // form ends up in front.
                    if (!frm.Focused)
                    {
                        this.SendToBack();
                        frm.BringToFront();
                        frm.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Reacts to a customer change. An empty selection returns early, and the customer named
        /// "Khách lẻ" skips the sales-total lookup.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    return;

                DoiTuongNghiepVu khachHangDangChon =
                                    DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().
                                    GetByID((Guid)cmbDoiTuong.EditValue);

                if (khachHangDangChon != null)
                {
                    if (khachHangDangChon.Ten.Trim() != "Khách lẻ")
                    {
                        decimal DoanhSo = DanhMucDoiTuongNghiepVu.GetDoanhSoByID(khachHangDangChon.ID);
                        string tongTienMuaHangString = String.Format("{0:### ### ### ### ###}", DoanhSo);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Spreads a typed total discount over all lines as one average percentage. For example,
        /// 50,000 off a cover total of 500,000 gives 50,000 * 100 / 500,000 = 10, and every line's
        /// Value8 becomes 10.
        /// </summary>
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Set while each row's Value8 changes, then cleared in finally before a single
                // FillTongCong call.
                _PreventFillTongCong = true;
                decimal percen = new decimal(0);
                decimal tongchietkhau = new decimal(0);
                decimal tonggiabia = new decimal(0);
                decimal tongcong = new decimal(0);

                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                    tongchietkhau = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());

                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                    tonggiabia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());

                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                    tongcong = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());

                // tinh tyle trung binh roi set vao tat ca cac hang trong hoa don
                if (tonggiabia != new decimal(0))
                {
                    percen = tongchietkhau * 100 / tonggiabia;
                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        row["Value8"] = percen;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                _PreventFillTongCong = false;
                FillTongCong();
            }
        }
        #endregion

        #region the thanh vien
        /// <summary>
        /// Looks up a member card and fills the card labels, reward balance and deduction checkbox.
        /// All outputs are reset first, so a failed or empty lookup leaves nothing from the
        /// previous card.
        /// </summary>
        void TimThongTinTheThanhVien()
        {
            lblMaThe.Text = "";
            lblHoTen.Text = "";
            lblDienThoai.Text = "";
            lblCMND.Text = "";
            _DiemTichLuy = 0;
            lblDiemDaCo.Text = "";
            chkTruDiemTichLuy.Checked = false;
            chkTruDiemTichLuy.Visible = false;
            string MaThe = "";
            // Combo mode requires a Guid EditValue. Since a Guid's text is never "0", the key used
            // is always the Guid text, and the query below always matches on A.ID. Without the
            // combo, the typed or scanned code is matched against A.MaThe.
            if (_ShowTheThanhVienCombo)
            {
                if (cmbTheThanhVien == null || !(cmbTheThanhVien.EditValue is Guid) || cmbTheThanhVien.Text.Trim() == "")
                    return;

                if (cmbTheThanhVien.EditValue.ToString() != "0")
                    MaThe = cmbTheThanhVien.EditValue.ToString();
                else MaThe = cmbTheThanhVien.Text.Trim();
            }
            else
            {
                if (txtTheThanhVienPassword.Text == "")
                    return;
                MaThe = txtTheThanhVienPassword.Text.Trim();
            }

            // The connection is closed in finally, so it is released whether the lookup succeeds
            // or throws. The command object is the form's cmd field.
            SqlConnection sqlconn =
               new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                sqlconn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter();
                DataTable table = new DataTable();
                cmd = sqlconn.CreateCommand();
                cmd.Parameters.Clear();
                if (_ShowTheThanhVienCombo)
                {
                    if (cmbTheThanhVien.EditValue is Guid)
                        cmd.CommandText = "SELECT A.*, B.PhanTramCK FROM A0_DMThanhVien A INNER JOIN A0_DMHangThe B ON A.HangTheID = B.ID WHERE A.ID = @MaThe";
                    else
                        cmd.CommandText = "SELECT A.*, B.PhanTramCK FROM A0_DMThanhVien A INNER JOIN A0_DMHangThe B ON A.HangTheID = B.ID WHERE A.MaThe = @MaThe";
                }
                else
                {
                    cmd.CommandText = "SELECT A.*, B.PhanTramCK FROM A0_DMThanhVien A INNER JOIN A0_DMHangThe B ON A.HangTheID = B.ID WHERE A.MaThe = @MaThe";
                }
                // The key is passed as a parameter rather than joined into the SQL text.
                cmd.Parameters.AddWithValue("@MaThe", MaThe);
                cmd.CommandType = CommandType.Text;
                adapter.SelectCommand = cmd;
                adapter.Fill(table);

                if (table != null && table.Rows.Count > 0)
                {
                    // Only the first matching member is used.
                    DataRow row = table.Rows[0];

                    if (row["MaThe"] is string)
                        lblMaThe.Text = "Mã thẻ: " + (string)row["MaThe"];

                    if (row["HoTen"] is string)
                        lblHoTen.Text = "Họ tên: " + (string)row["HoTen"];

                    if (row["DienThoai"] is string)
                        lblDienThoai.Text = "SĐT: " + (string)row["DienThoai"];

                    if (row["CMND"] is string)
                        lblCMND.Text = "Số CMND: " + (string)row["CMND"];


                    if (GeneralLibs.CommonLib.ConvertToString(row["MaThe"]) != "")
                    {
                        // _DiemTichLuy was reset above, so a member without a card code shows
                        // no reward money.
                        _DiemTichLuy = Lists.DanhMucThanhVien.GetSoTienTichLuyConLaiInt(GeneralLibs.CommonLib.ConvertToString(row["MaThe"]));
                    }
                    // With a zero balance the custom "###" format prints no digits, so the label
                    // shows no amount.
                    lblDiemDaCo.Text = "Số tiền thưởng: " + _DiemTichLuy.ToString("### ### ### ###") + " vnđ";
                    // The deduction option appears only from 100,000 upward. A balance of 150,000
                    // shows it; 99,000 hides it.
                    if (_DiemTichLuy >= 100000)
                    {
                        chkTruDiemTichLuy.Text = "Trừ tiền thưởng: " + _DiemTichLuy.ToString("### ### ### ###") + "vnđ";
                        chkTruDiemTichLuy.Visible = true;
                    }
                    else
                    {
                        chkTruDiemTichLuy.Text = "";
                        chkTruDiemTichLuy.Visible = false;
                    }
                }
                else
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                }
            }
            catch(Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            finally
            {
                sqlconn.Close();
            }
        }

        /// <summary>
        /// Creates a new member through the customer edit form, selects it in the card combo and
        /// runs the lookup straight away.
        /// </summary>
        private void btnNewTheThanhVien_Click(object sender, EventArgs e)
        {
            ListForms.FrmEditKhachHangThanThiet frmkh = new ListForms.FrmEditKhachHangThanThiet(null);
            if (frmkh.ShowDialog() == DialogResult.OK)
            {
                // The dialog's DoiTuong is cast to ThanhVien here, while the customer button above
                // casts the same form's result to DoiTuongNghiepVu.
                ThanhVien kh = (ThanhVien)frmkh.DoiTuong;
                cmbTheThanhVien.EditValue = kh.ID;
                btnTimTheThanhVien_Click(null, null);
            }
        }

        private void btnTimTheThanhVien_Click(object sender, EventArgs e)
        {
            try
            {
                TimThongTinTheThanhVien();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Clearing the card combo blanks the card labels. Any other value triggers a fresh lookup.
        /// </summary>
        private void cmbTheThanhVien_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbTheThanhVien.Text.Trim() == "")
            {
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                lblDiemDaCo.Text = "";
                chkTruDiemTichLuy.Checked = false;
                chkTruDiemTichLuy.Visible = false;
                if (CommonLib.ConvertToDecimal(lblDiemDaCo.Text.Trim()) >= 100000)
                {
                    chkTruDiemTichLuy.Visible = true;
                }
            }
            else
            {
                btnTimTheThanhVien_Click(null, null);
            }
            // The deduction box is unticked after every card change, so a deduction chosen for the
            // previous card is not kept.
            if (chkTruDiemTichLuy.Checked)
                chkTruDiemTichLuy.Checked = false;
        }

        /// <summary>
        /// The deduction amount is never typed: the box either applies the whole found balance or
        /// sets it to zero.
        /// </summary>
        private void chkTruDiemTichLuy_CheckedChanged(object sender, EventArgs e)
        {
            txtTienTruThuong.Properties.ReadOnly = true;
            if (chkTruDiemTichLuy.Checked)
                txtTienTruThuong.EditValue = _DiemTichLuy;
            else
               txtTienTruThuong.EditValue = new decimal(0);

        }

        /// <summary>
        /// Recomputes change or shortfall with the reward deduction counted as paid. For example, a
        /// total of 300,000, with 200,000 handed over and a 120,000 deduction, gives 320,000, so
        /// 20,000 change is shown in blue; a lower sum shows the shortfall in salmon.
        /// </summary>
        private void txtTienTruThuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal TongSoTien = new decimal(0);
                decimal SoTienKhachDua = new decimal(0);
                decimal TruThuong = new decimal(0);

                TongSoTien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                SoTienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                TruThuong = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);

                if ((SoTienKhachDua + TruThuong) >= TongSoTien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = (SoTienKhachDua + TruThuong) - TongSoTien;
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = TongSoTien - (SoTienKhachDua + TruThuong);
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Nhan the
        /// <summary>
        /// Times the card code as it is typed. The first character starts the clock and clears
        /// _Finished, and the 13th character stops it, so a 13-character code marks the entry as
        /// complete.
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

            // The labels are cleared only when the card combo is also empty, so a card chosen in
            // the combo keeps its display while a code is typed.
            if (cmbTheThanhVien.Text.Trim() == "")
            {
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                lblDiemDaCo.Text = "";
                chkTruDiemTichLuy.Checked = false;
                chkTruDiemTichLuy.Visible = false;

                if (CommonLib.ConvertToDecimal(lblDiemDaCo.Text.Trim()) >= 100000)
                {
                    chkTruDiemTichLuy.Visible = true;
                }
                else
                {
                    chkTruDiemTichLuy.Visible = false;
                }
            }
        }

        #region Check thoi gian nhap
        /// <summary>
        /// Accepts a code only if all 13 characters arrived with a seconds difference under 1,
        /// which tells a barcode scanner apart from slow typing. Any other case, and any exception,
        /// shows the not-found message and returns false.
        /// </summary>
        private bool CheckNhapPassTuMayQuetMaVach(DateTime timeStart, DateTime timeEnd, Boolean finished)
        {
            try
            {
                if (!finished)
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    return false;
                }
                
                TimeSpan span = timeEnd - timeStart;
                // TimeSpan.Seconds is only the seconds part, so a gap of one minute and half a
                // second also passes this check; _Finished is reset when a new code is started
                // in the text box.
                if (span.Seconds >= 1)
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
        #endregion

        /// <summary>
        /// Enter (key value 13) finishes a scan. The lookup runs only if the timing check passes.
        /// </summary>
        private void txtTheThanhVienPassword_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == 13)
                {
                    if (CheckNhapPassTuMayQuetMaVach(_TimeStart, _TimeEnd, _Finished))
                        TimThongTinTheThanhVien(); 

                    // Selecting all the text lets the next scan replace the code instead of being
                    // appended to it.
                    txtTheThanhVienPassword.SelectAll();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
    }
}
