/*
 * Handles line-item work on this retail sales-return form: deleting a line, importing lines from
 * an Excel sheet, pulling lines from an issue voucher, printing dependent vouchers, and re-posting
 * the voucher. Excel rows and chosen vouchers become new or updated rows in
 * _PhieuNhapKho.DanhSachKhoanMuc.DataTable, and FillTongCong refreshes the totals afterwards. A
 * discount amount typed by the user is spread over every line as a rate, but only after typing
 * pauses: the key handler stamps _LastInteract and the timer tick runs the calculation once. Most
 * handlers catch their own exceptions and report them through FrmExceptionNotifier rather than
 * letting them reach the form.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraGrid.Views.Grid;
using Vouchers;
using BasicForms;
using Lists;
using GeneralLibs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;

namespace BanHang
{
    public partial class FrmEditHangBanTraLaiBanLe : FrmEditChungTu
    {

        #region "Xoá khoản mục"

        /// <summary>
        /// Runs when the grid deletes a line. The row is logged with the voucher numbers and the
        /// voucher type code first, then removed from the database, so the log entry exists even if
        /// the delete then throws; any failure is shown and logged rather than rethrown.
        /// </summary>
        void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid vatTuHangHoa1ID = Guid.Empty;
                Guid VatTuHangHoaID = Guid.Empty;
                if (row["VatTuHangHoa1ID"] is Guid)
                    vatTuHangHoa1ID = (Guid)row["VatTuHangHoa1ID"];
                if (this.cmbKho.EditValue != null && this.cmbKho.EditValue is Guid && (Guid)this.cmbKho.EditValue != Guid.Empty)
                    VatTuHangHoaID = (Guid)this.cmbKho.EditValue;
                base.LogXoaKhoanMuc(row, txtSo.Text, txtSoPhieu.Text, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                _PhieuNhapKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// Builds the schema for the table of rejected import rows. Its four columns hold the code,
        /// quantity, price and discount read from each sheet row, so that table can be exported as
        /// it stands.
        /// </summary>
        private DataTable PreparingTable()
        {
            return new DataTable
            {
                Columns = {
                                {"Mã", typeof (string)},
                                {"Số lượng", typeof (decimal)},
                                {"Giá nhập", typeof (decimal)},
                                {"Chiết khấu", typeof (int)}
                             }
            };
        }
        /// <summary>
        /// Imports lines from the active sheet of a chosen workbook, opened read-only through Excel
        /// interop. Row 1 of the used range is skipped and each later row gives a code (column 2),
        /// quantity (3), price (4) and discount (5). A known code not yet on the voucher adds a new
        /// row, and a code already on it is handled by the user's duplicate choice. Unknown codes
        /// and skipped duplicates are gathered in tableErroRow, which can be exported at the end.
        /// </summary>
        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            // Becomes true only when at least one row lands in tableErroRow, and it decides
            // whether the export question is asked.
            var isContainsErrorRow = false;
            var tableErroRow = PreparingTable();
            try
            {
                var opf = new System.Windows.Forms.OpenFileDialog();
                opf.Filter = "Excel file|*.xlsx;*.xls";
                if (opf.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    var fileName = opf.FileName;
                    var exApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    var excelWorkBook = exApp.Workbooks.Open(fileName, 0, true, 5, "", "", true,
                                                 Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0,
                                                 true,
                                                 1, 0);
                    var excelWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkBook.ActiveSheet;
                    var excelWorkSheetRange = excelWorkSheet.UsedRange;
                    // Sheets whose used range has fewer than four columns import nothing, but the
                    // workbook is still closed and the totals refreshed.
                    if (excelWorkSheetRange.Columns.Count >= 4)
                    {
                        var hashTable=new Hashtable();
                        // These three flags stay null until the first duplicate code is met. After
                        // the user answers, exactly one of them is true and that answer is reused
                        // for every later duplicate in the same file.
                        bool? isOverrideWhenImport=null;
                        bool? isAddAccumulateWhenImport=null;
                        bool? Ignore=null;
                        for (int i = 2; i <= excelWorkSheetRange.Rows.Count; i++)
                        {
                            try
                            {
                                var txtMaHang = "";
                                var txtSoLuong = (decimal) 0;
                                var txtGiaNhap = (decimal)0;
                                var txtChietKhau = (decimal)0;
                                VatTuHangHoa srcVatTuHangHoa = null;
                                try
                                {
                                    txtMaHang = ((excelWorkSheetRange.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text).ToString().Trim();
                                }
                                catch (Exception exe)
                                {
                                }
                                try
                                {
                                    // Value2 is the raw cell value, so a numeric cell converts
                                    // directly; a blank cell makes ToString throw and the quantity
                                    // stays 0.
                                    txtSoLuong = Convert.ToDecimal((excelWorkSheetRange.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                                }
                                catch (Exception exe)
                                {
                                }
                                try
                                {
                                    txtGiaNhap = decimal.Parse((excelWorkSheetRange.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim(), System.Globalization.NumberStyles.Number);
                                }
                                catch (Exception exe)
                                {
                                }
                                try
                                {
                                    txtChietKhau = decimal.Parse((excelWorkSheetRange.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim(), System.Globalization.NumberStyles.Number);
                                }
                                catch (Exception exe)
                                {
                                }
                                
                                    // A row with no code but a nonzero quantity and price is
                                    // reported and skipped. A fully blank row falls through and is
                                    // dropped quietly, because an empty code never takes the
                                    // branch that adds rows.
                                    if (txtMaHang == "" && txtSoLuong != 0 && txtGiaNhap != 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show(String.Format("Mã hàng ở dòng số {0} không hợp lệ", i-2));
                                        continue;
                                    }
                                    // Looks the code up by its "Ma" property; a null result means
                                    // the code is unknown and sends the row to the rejected list
                                    // below.
                                    srcVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", txtMaHang);
                                if (txtMaHang != "" && srcVatTuHangHoa != null)
                                {
                                    // Finds whether this item is already a line on the voucher;
                                    // the filter compares the item ID as a quoted string.
                                    var rows = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Select(String.Format("VatTuHangHoa1ID = '{0}'", srcVatTuHangHoa.ID));
                                    if (rows.Length == 0)
                                    {
                                        var row = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                                        row["VatTuHangHoa1ID"] = srcVatTuHangHoa.ID;
                                        // A new line takes the item's GiaBia into Value12 and the
                                        // sheet's quantity and discount into Value1 and Value8.
                                        row["Value12"] = srcVatTuHangHoa.GiaBia;
                                        row["Value1"] = txtSoLuong;
                                        row["Value8"] = txtChietKhau;
                                        _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                    }
                                    else
                                    {
                                        // Renames the Abort, Retry and Ignore buttons so that the
                                        // three-button box reads as overwrite, accumulate and
                                        // skip; the switch below relies on that mapping.
                                        MessageBoxManager.Abort = "Ghi đè";
                                        MessageBoxManager.Retry = "Cộng dồn";
                                        MessageBoxManager.Ignore = "Bỏ qua";
                                        MessageBoxManager.Register();
                                        if (isOverrideWhenImport == null && isAddAccumulateWhenImport == null && Ignore == null)
                                        {
                                            switch (MessageBox.Show(String.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", srcVatTuHangHoa.Ma)
                                                            , "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                            {
                                                case DialogResult.Abort:
                                                    isOverrideWhenImport = true;
                                                    isAddAccumulateWhenImport = false;
                                                    Ignore = false;
                                                    break;
                                                case DialogResult.Retry:
                                                    isOverrideWhenImport = false;
                                                    isAddAccumulateWhenImport = true;
                                                    Ignore = false;
                                                    break;
                                                // Ignore, and any other way of closing the box,
                                                // means skip, so each later duplicate goes to the
                                                // rejected list.
                                                default:
                                                    isOverrideWhenImport = false;
                                                    isAddAccumulateWhenImport = false;
                                                    Ignore = true;

                                                    break;
                                            }
                                        }
                                        if (isOverrideWhenImport == true)
                                        {
                                            rows[0]["VatTuHangHoa1ID"] = srcVatTuHangHoa.ID;
                                            rows[0]["Value12"] = srcVatTuHangHoa.GiaBia;
                                            rows[0]["Value1"] = txtSoLuong;
                                            rows[0]["Value8"] = txtChietKhau;
                                        }
                                        else if (isAddAccumulateWhenImport == true)
                                        {
                                            rows[0]["VatTuHangHoa1ID"] = srcVatTuHangHoa.ID;
                                            rows[0]["Value12"] = srcVatTuHangHoa.GiaBia;
                                            if (rows[0]["Value1"] is decimal)
                                                rows[0]["Value1"] = (decimal) rows[0]["Value1"] + txtSoLuong;
                                            else
                                                rows[0]["Value1"] = txtSoLuong;
                                            rows[0]["Value8"] = txtChietKhau;
                                        }
                                        else
                                        {
                                            // A skipped duplicate is recorded with the values read
                                            // from the sheet so that the export shows what was not
                                            // imported.
                                            isContainsErrorRow = true;
                                            var errRow = tableErroRow.NewRow();
                                            if (txtMaHang != "")
                                            {
                                                errRow["Mã"] = txtMaHang;
                                                errRow["Số lượng"] = txtSoLuong;
                                                errRow["Giá nhập"] = txtGiaNhap;
                                                errRow["Chiết khấu"] = txtChietKhau;
                                                tableErroRow.Rows.Add(errRow);
                                            }
                                        }
                                    }
                                    
                                }
                                else
                                {
                                    if (txtMaHang != "")
                                    {
                                        isContainsErrorRow = true;
                                        var errRow = tableErroRow.NewRow();
                                        errRow["Mã"] = txtMaHang;
                                        errRow["Số lượng"] = txtSoLuong;
                                        errRow["Giá nhập"] = txtGiaNhap;
                                        errRow["Chiết khấu"] = txtChietKhau;
                                        tableErroRow.Rows.Add(errRow);
                                    }
                                    // The code is set by key, so an unknown code that appears
                                    // twice is recorded once and the import goes on.
                                    if (txtMaHang != "")
                                        hashTable[txtMaHang] = null;
                                }
                                
                            }
                            catch (System.Data.SqlClient.SqlException sqlerr)
                            {
                                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlerr));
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
                    // The workbook is closed without saving, then FillTongCong recomputes the
                    // totals from all rows added or changed above.
                    excelWorkBook.Close(false, fileName, true);
                    FillTongCong();
                    FrmProgressBar.FinishShowProgress();
                    if (isContainsErrorRow && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", tableErroRow);
                    }
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on success and on failure, so the progress display is cleared even when an
                // exception skips the earlier call.
                FrmProgressBar.FinishShowProgress();
            }


        }

        /// <summary>
        /// Runs when text typed into the item column matches no item. It opens the item editor with
        /// that text in both of its text arguments; on OK the new item's ID goes into the focused
        /// cell, and on cancel a Tab keypress moves focus out of the cell. Other columns and empty
        /// text are ignored.
        /// </summary>
        void customGridKhoanMuc_InvalidValueException(GridView gridView, string inputText)
        {
            try
            {
                if (gridView.FocusedColumn.FieldName == "VatTuHangHoa1ID" && inputText != "")
                {
                    var frm = new ListForms.FrmEditHangHoa(inputText, inputText, Guid.Empty);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        var nvt = (VatTuHangHoa)frm.DoiTuong;
                        gridView.SetFocusedValue(nvt.ID);
                    }
                    else
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
                
            }
            catch (Exception ex)
            {

                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shows stock for the chosen item only when a warehouse is selected, passing the
        /// warehouse, the voucher date, the form size and the label to TinhToanVaHienThiTonThread.
        /// Without a warehouse the label is left unchanged.
        /// </summary>
        void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            try
            {
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) return;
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
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Hides the stock label that the matching show handler made visible.
        /// </summary>
        void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Does the same as the combobox handler above, but for items picked inside the grid, and
        /// needs the same warehouse check.
        /// </summary>
        void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            try
            {
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) return;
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
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Hides the stock label when the grid asks for it.
        /// </summary>
        void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Copies every line of a chosen issue voucher onto this voucher as a new row. Existing
        /// lines are not checked or merged, so choosing the same voucher twice duplicates its
        /// lines. Each row takes Value1 and Value2 from the source line, the item's current GiaBia
        /// as Value12, and Value13 = Value1 × Value12, for example 2 × 50,000 = 100,000.
        /// </summary>
        private void btnGetDataFromPhieuXuat_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new QuanLyKho.FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuXuatKho");
                if (frm.ShowDialog() == DialogResult.OK && frm.SelectedChungTu != null)
                {
                    frm.SelectedChungTu.LoadKhoanMuc();
                    foreach (KhoanMucChungTu kmct in frm.SelectedChungTu.DanhSachKhoanMuc)
                    {
                        var row = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                        row["VatTuHangHoa1ID"] = kmct.VatTuHangHoa1ID;
                        row["Value1"] = kmct.Value1;
                        row["Value2"] = kmct.Value2;
                        row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).GiaBia;
                        row["Value13"] =  (decimal) row["Value1"] * (decimal) row["Value12"];
                        _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Prints each dependent voucher of this document with the named special layout; this
        /// voucher itself is not printed.
        /// </summary>
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            foreach (ChungTu ct in this._ChungTu.DanhSachChungTuPhuThuoc)
                ct.PrintNhungChungTuDacBiet("PhieuNhapKho_TralaiHang_ValraRel2013");
        }

        /// <summary>
        /// Re-posts the voucher by opening a second instance of this form on the same voucher and
        /// calling its ReSaveLedger. The copy is borderless, zero-sized, kept out of the taskbar
        /// and placed far off screen, so it never shows to the user. An error from ReSaveLedger
        /// appears in a timed message box for 4000 ms and does not stop the copy from closing.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            FrmProgressBar.StartShowProgress();
            var connection = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                connection.Open();
                var cmd = connection.CreateCommand();
                var frm = new FrmEditHangBanTraLaiBanLe(_ChungTu);
                if (frm != null)
                {
                    frm.FormBorderStyle = FormBorderStyle.None;

                    // make it as small as possible

                   frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    frm.Location = new System.Drawing.Point(-10000, -10000);
                    // Show runs the copy's Load handling before ReSaveLedger is called, and the
                    // copy is hidden straight after.
                    frm.Show();
                    frm.Visible = false;
                    try
                    {
                        // Restarts the progress display if the copy's loading has closed it, so it
                        // stays up while the ledger is rebuilt.
                        if (!FrmProgressBar.ShowProgressBar)
                            FrmProgressBar.StartShowProgress();
                        frm.ReSaveLedger();
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(ex.Message, 4000);
                    }
                    frm.Close();
                } else
                {
                    _ChungTu.LoadKhoanMuc(cmd);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                }




            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed and the progress display cleared even when opening or
                // re-posting fails.
                connection.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Each keystroke in the discount amount box stamps the time; timer_Tick waits for a pause
        /// before spreading the discount.
        /// </summary>
        private void txtTienChietKhauNT_KeyUp(object sender, KeyEventArgs e)
        {
            _LastInteract = DateTime.Now;
        }

        /// <summary>
        /// Debounces the discount amount box. DateTime.MinValue means nothing is pending, and once
        /// more than 500 ms have passed since the last key the discount is spread over the lines.
        /// Because TinhChietKhauChoTungDong resets the stamp, each pause in typing triggers one
        /// recalculation. Errors are swallowed, so a bad tick does not stop the timer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this._LastInteract == DateTime.MinValue)
                return;

            try
            {
                if ((DateTime.Now - _LastInteract).TotalMilliseconds > 500)
                {
                    TinhChietKhauChoTungDong();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns the discount amount into a percentage of the GiaBia-based sale total and writes it
        /// into Value8 on every grid row. For example, a discount of 50,000 on a total of 1,000,000
        /// gives 5. When the total is 0 no row changes, which also avoids dividing by zero.
        /// </summary>
        private void TinhChietKhauChoTungDong()
        {
            try
            {
                // The flag is set while every row is rewritten and cleared in finally, and a
                // single FillTongCong then refreshes the totals once.
                _PreventFillTongCong = true;
                decimal chietkhauTyLe = 0;
                decimal chietkhauSoTien = 0;
                decimal tienBan = 0;
                decimal tongTien = 0;
                // Blank or null boxes leave their value at 0; a non-numeric entry throws and is
                // reported by the catch below.
                if (this.txtTienChietKhauNT.EditValue != null && this.txtTienChietKhauNT.EditValue.ToString().Trim() != "")
                    chietkhauSoTien = Convert.ToDecimal(this.txtTienChietKhauNT.EditValue.ToString().Trim());
                if (this.txtTienTheoGiaBiaNT.EditValue != null && this.txtTienTheoGiaBiaNT.EditValue.ToString().Trim() != "")
                    tienBan = Convert.ToDecimal(this.txtTienTheoGiaBiaNT.EditValue.ToString().Trim());
                if (this.txtSoTienNT.EditValue != null && this.txtSoTienNT.EditValue.ToString().Trim() != "")
                    tongTien = Convert.ToDecimal(this.txtSoTienNT.EditValue.ToString().Trim());
                if (tienBan != 0)
                {
                    chietkhauTyLe = chietkhauSoTien * 100 / tienBan;

                    foreach (var row in _GridDataSouce.Rows.OfType<DataRow>())
                    {
                        row["Value8"] = chietkhauTyLe;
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
                // Clears the pending stamp so the timer does not repeat the calculation until the
                // next keystroke.
                _LastInteract = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns Value1 × Value6 for a row, for example 3 × 20,000 = 60,000. Field&lt;decimal&gt;
        /// throws if either column holds DBNull.
        /// </summary>
        private static decimal TinhTienTheoValue6(DataRow row)
        {
            return row.Field<decimal>("Value1") * row.Field<decimal>("Value6");
        }

        /// <summary>
        /// Returns Value1 × Value12 for a row, for example 2 × 50,000 = 100,000, and throws on
        /// DBNull the same way as TinhTienTheoValue6.
        /// </summary>
        private static decimal TinhTienTheoGiaBia(DataRow row)
        {
            return row.Field<decimal>("Value1") * row.Field<decimal>("Value12");
        }
    }
}
