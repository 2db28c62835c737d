/*
 * Handles the data entry for a purchase-list voucher form: importing lines from an Excel sheet,
 * creating items for codes typed into the grid or the item combo, adjusting line quantities by
 * code entry, numbering the voucher when the warehouse changes, showing stock info, logging line
 * deletions and printing. The Excel import writes matched rows straight into
 * _PhieuBangKeMuaHang.DanhSachKhoanMuc.DataTable and collects every row it could not import into a
 * separate table that the user may export. The Enter-key handler and TruSoLuongBangPhimTat share
 * the lblThongTinTonKho text, switching an "SL+" or "SL-" prefix to mark the last quantity change.
 * Several steps depend on whether the store name contains a fixed marker, which adds a note column
 * and note field.
 */
namespace MuaHang
{
    using BasicForms;
    using CustomControls;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using GeneralLibs;
    using ListForms;
    using Lists;
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Vouchers;
    using DataTable = System.Data.DataTable;

    public partial class FrmEditBangKeThuMua : FrmEditChungTu
    {
        /// <summary>
        /// Builds the empty table that collects Excel rows that could not be imported. It always
        /// has four columns; the note column exists only when the current store name contains the
        /// marker. Every writer of "Ghi chú" below repeats the same store-name test, because
        /// setting a column the table lacks throws and would abort the import.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Mã", typeof(string));
            table.Columns.Add("Số lượng", typeof(decimal));
            table.Columns.Add("Giá nhập", typeof(decimal));
            table.Columns.Add("Chiết khấu", typeof(int));
            // The name is upper-cased before Contains, so the marker matches in any letter case.
            if (this._Store.Ten.ToUpper().Contains("VALRAREL"))
            {
                table.Columns.Add("Ghi chú", typeof(string));
            }
            return table;
        }

        /// <summary>
        /// Imports lines from the active sheet of a chosen workbook. Row 1 is skipped and each
        /// later row supplies code, quantity, price, discount and note in the second to sixth
        /// columns of the used range. Each row ends in one of four ways: it is rejected (unknown
        /// code, item owned by another partner, or a duplicate the user chose to skip), it is added
        /// as a new line, or it overwrites or adds to an existing line for the same item. Rejected
        /// rows go to the side table, and the user may export that table at the end.
        /// </summary>
        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            object doiTuongID = this.cmbDoiTuong.EditValue;
            // The test passes only for a boxed, non-empty Guid. A null or any other value shows
            // the warning, and nothing is read.
            if (!((doiTuongID is Guid) && (((Guid) doiTuongID) != Guid.Empty)))
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
            }
            else
            {
                int dong;
                bool coHangKhongNhapDuoc = false;
                // A new table is made on each click, so the rejected list only ever holds rows
                // from this file.
                DataTable table = this.PreparingTable();
                try
                {
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Filter = "Excel file|*.xlsx;*.xls";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        FrmProgressBar.StartShowProgress();
                        string filename = dialog.FileName;
                        ApplicationClass excelApp = new ApplicationClass();
                        // The third argument opens the workbook read-only. It is closed without
                        // saving after the loop.
                        Workbook workbook = excelApp.Workbooks.Open(filename, 0, true, 5, "", "", true, XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                        Worksheet activeSheet = (Worksheet) workbook.ActiveSheet;
                        // UsedRange can start below or to the right of A1, and Cells on a range is
                        // indexed relative to that range. Column 2 below is therefore the second
                        // used column, not always column B.
                        Range usedRange = activeSheet.UsedRange;
                        // With fewer than four used columns, no row is read. The workbook is still
                        // closed, totals are refreshed and the export question is still possible.
                        if (usedRange.Columns.Count >= 4)
                        {
                            Hashtable hashtable = new Hashtable();
                            // The three flags stay null until the first item that already has a
                            // line. The user's answer then sets exactly one of them to true, and
                            // that choice applies to every later duplicate in the same file
                            // without asking again.
                            bool? ghiDe = null;
                            bool? congDon = null;
                            bool? boQua = null;
                            // Starts at row 2 to skip a header row. For example, a used range of
                            // 10 rows processes rows 2 to 10.
                            dong = 2;
                            while (dong <= usedRange.Rows.Count)
                            {
                                try
                                {
                                    string ma = "";
                                    decimal soLuong = 0M;
                                    decimal giaNhap = 0M;
                                    decimal chietKhau = 0M;
                                    DataRow row;
                                    string ghiChu = "";
                                    VatTuHangHoa vatTuHangHoa = null;
                                    // Each cell is read in its own try. An empty cell gives a null
                                    // Value2, so ToString throws, the exception is swallowed and
                                    // the default stays: "" for text and 0 for numbers.
                                    try
                                    {
                                        // The code comes from Text, the formatted display, while
                                        // the numbers below come from Value2, the raw value. A
                                        // numeric code is therefore taken exactly as shown in the
                                        // cell.
                                        ma = ((Range) usedRange.Cells[dong, 2]).Text.ToString().Trim();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    try
                                    {
                                        // Value2 is turned to a string and parsed back, both in
                                        // the current culture. A text cell such as "abc" fails to
                                        // parse and leaves the quantity at 0.
                                        soLuong = Convert.ToDecimal((string) ((Range) usedRange.Cells[dong, 3]).Value2.ToString().Trim());
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    try
                                    {
                                        giaNhap = decimal.Parse((string) ((Range) usedRange.Cells[dong, 4]).Value2.ToString().Trim());
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    try
                                    {
                                        chietKhau = decimal.Parse((string) ((Range) usedRange.Cells[dong, 5]).Value2.ToString().Trim());
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    try
                                    {
                                        // Unlike the other fields, the note is not trimmed.
                                        ghiChu = ((Range) usedRange.Cells[dong, 6]).Value2.ToString();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // A blank code is reported only when both quantity and price
                                    // are non-zero. A blank code with a zero quantity or price
                                    // falls into the else branch, and there the ma != "" tests add
                                    // nothing, so the row is silently passed over.
                                    if ((ma == "") && ((soLuong != 0M) && (giaNhap != 0M)))
                                    {
                                        MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", dong - 2));
                                    }
                                    else
                                    {
                                        // Looks the code up in the item catalogue singleton by its
                                        // "Ma" property.
                                        vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                                        // Reached for a blank code or a code that has no catalogue
                                        // item. Only non-blank codes set the flag and are stored
                                        // in the rejected table.
                                        if ((!(ma != "") || (vatTuHangHoa == null)) || (vatTuHangHoa == null))
                                        {
                                            if (ma != "")
                                            {
                                                coHangKhongNhapDuoc = true;
                                                row = table.NewRow();
                                                row["Mã"] = ma;
                                                row["Số lượng"] = soLuong;
                                                row["Giá nhập"] = giaNhap;
                                                row["Chiết khấu"] = chietKhau;
                                                if (this._Store.Ten.ToUpper().Contains("VALRAREL"))
                                                {
                                                    row["Ghi chú"] = ghiChu;
                                                }
                                                table.Rows.Add(row);
                                            }
                                            if (ma != "")
                                            {
                                                // The hashtable keys on the code, so a second
                                                // unknown occurrence of the same code in one file
                                                // sets the same key again.
                                                hashtable[ma] = null;
                                            }
                                        }
                                        else
                                        {
                                            // Only an item tied to a partner other than the chosen
                                            // supplier is refused. An item with no partner may be
                                            // imported for any supplier. Exceptions from this
                                            // check are swallowed, and the row then goes on to be
                                            // imported.
                                            try
                                            {
                                                if ((vatTuHangHoa.DoiTuongNghiepVu != null) && (vatTuHangHoa.DoiTuongNghiepVu.ID != ((Guid) doiTuongID)))
                                                {
                                                    MessageBox.Show(string.Format("Hàng '{0}' đã nhập của nhà '{1}'.\nHàng này sẽ không nhập được vào hóa đơn", vatTuHangHoa.Ten, vatTuHangHoa.DoiTuongNghiepVu.Ten));
                                                    // The row is created before the code test, but it is
                                                    // added to the table only when the code is
                                                    // non-blank.
                                                    row = table.NewRow();
                                                    if (ma != "")
                                                    {
                                                        row["Mã"] = ma;
                                                        row["Số lượng"] = soLuong;
                                                        row["Giá nhập"] = giaNhap;
                                                        row["Chiết khấu"] = chietKhau;
                                                        if (this._Store.Ten.ToUpper().Contains("VALRAREL"))
                                                        {
                                                            row["Ghi chú"] = ghiChu;
                                                        }
                                                        table.Rows.Add(row);
                                                    }
                                                    coHangKhongNhapDuoc = true;
                                                    // The row counter is advanced here because continue
                                                    // skips the increment at the bottom of the loop.
                                                    // Without it, the same row would be read again
                                                    // forever.
                                                    dong++;
                                                    continue;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                            // Finds existing lines for the same item by comparing
                                            // the line's item ID with the Guid text. Only the
                                            // first match, dongDaCo[0], is ever updated.
                                            DataRow[] dongDaCo = this._PhieuBangKeMuaHang.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vatTuHangHoa.ID));
                                            if (dongDaCo.Length == 0)
                                            {
                                                // A new line takes its price field Value12 from the
                                                // catalogue's GiaBia, its quantity in Value1 and its
                                                // discount in Value8. The Excel price giaNhap is
                                                // only written to the rejected table.
                                                row = this._PhieuBangKeMuaHang.DanhSachKhoanMuc.DataTable.NewRow();
                                                row["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                                row["Value12"] = vatTuHangHoa.GiaBia;
                                                row["Value1"] = soLuong;
                                                row["Value8"] = chietKhau;
                                                if (this._Store.Ten.ToUpper().Contains("VALRAREL"))
                                                {
                                                    row["Text1"] = ghiChu;
                                                }
                                                this._PhieuBangKeMuaHang.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                            }
                                            else
                                            {
                                                // Relabels the Abort, Retry and Ignore buttons and
                                                // registers those captions before the
                                                // AbortRetryIgnore box below. This runs for every
                                                // duplicate row, even after the choice has been
                                                // made.
                                                MessageBoxManager.Abort = "Ghi đè";
                                                MessageBoxManager.Retry = "Cộng dồn";
                                                MessageBoxManager.Ignore = "Bỏ qua";
                                                MessageBoxManager.Register();
                                                if (!(ghiDe.HasValue || congDon.HasValue || boQua.HasValue))
                                                {
                                                    // Abort means overwrite and Retry means accumulate.
                                                    // Any other result, including Ignore, means skip.
                                                    switch (MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vatTuHangHoa.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                                    {
                                                        case DialogResult.Abort:
                                                            ghiDe = true;
                                                            congDon = false;
                                                            boQua = false;
                                                            break;

                                                        case DialogResult.Retry:
                                                            ghiDe = false;
                                                            congDon = true;
                                                            boQua = false;
                                                            break;

                                                        default:
                                                            ghiDe = false;
                                                            congDon = false;
                                                            boQua = true;
                                                            break;
                                                    }
                                                }
                                                // Overwrite replaces quantity, discount and (for the
                                                // marker store) the note, and refreshes the price
                                                // from the catalogue. Any earlier quantity is lost.
                                                if (ghiDe.HasValue && ghiDe.Value)
                                                {
                                                    dongDaCo[0]["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                                    dongDaCo[0]["Value12"] = vatTuHangHoa.GiaBia;
                                                    dongDaCo[0]["Value1"] = soLuong;
                                                    dongDaCo[0]["Value8"] = chietKhau;
                                                    if (this._Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    {
                                                        dongDaCo[0]["Text1"] = ghiChu;
                                                    }
                                                }
                                                else if (congDon.HasValue && congDon.Value)
                                                {
                                                    dongDaCo[0]["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                                    dongDaCo[0]["Value12"] = vatTuHangHoa.GiaBia;
                                                    // Accumulation adds to the stored quantity only when
                                                    // it is a decimal. A DBNull or other value is
                                                    // replaced outright. Example: a stored 3 plus 2 from
                                                    // the file gives 5. The discount is overwritten, not
                                                    // summed.
                                                    if (dongDaCo[0]["Value1"] is decimal)
                                                    {
                                                        dongDaCo[0]["Value1"] = ((decimal) dongDaCo[0]["Value1"]) + soLuong;
                                                    }
                                                    else
                                                    {
                                                        dongDaCo[0]["Value1"] = soLuong;
                                                    }
                                                    dongDaCo[0]["Value8"] = chietKhau;
                                                    if (this._Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    {
                                                        dongDaCo[0]["Text1"] = ghiChu;
                                                    }
                                                }
                                                else
                                                {
                                                    // Skip: the row counts as not imported and goes to
                                                    // the rejected table. The counter is advanced before
                                                    // continue, for the same reason as the partner case.
                                                    coHangKhongNhapDuoc = true;
                                                    row = table.NewRow();
                                                    if (ma != "")
                                                    {
                                                        row["Mã"] = ma;
                                                        row["Số lượng"] = soLuong;
                                                        row["Giá nhập"] = giaNhap;
                                                        row["Chiết khấu"] = chietKhau;
                                                        if (this._Store.Ten.ToUpper().Contains("VALRAREL"))
                                                        {
                                                            row["Ghi chú"] = ghiChu;
                                                        }
                                                        table.Rows.Add(row);
                                                    }
                                                    dong++;
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (SqlException ex)
                                {
                                    // Any exception from a row ends the whole loop and reaches the
                                    // outer catch, which shows and logs it. Lines already added to
                                    // the voucher stay in place.
                                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                                }
                                catch (Exception ex)
                                {
                                    // A CustomException is rethrown as is. Any other exception is
                                    // rewrapped with only its message.
                                    if (ex is CustomException)
                                    {
                                        throw ex;
                                    }
                                    throw new Exception(ex.Message);
                                }
                                dong++;
                            }
                        }
                        // The first argument false closes the workbook without saving.
                        // FillTongCong runs once, after all rows, to recompute the totals.
                        workbook.Close(false, filename, true);
                        this.FillTongCong();
                        // The progress display is closed here, before the Yes/No question, so it
                        // does not stay up during the prompt. The finally block calls it again on
                        // every path, including errors.
                        FrmProgressBar.FinishShowProgress();
                        // The export is offered only if at least one row was rejected.
                        if (coHangKhongNhapDuoc && (MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes))
                        {
                            ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", table);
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
        }

        /// <summary>
        /// The test is true only when the focused column is the item column and the editor value
        /// failed validation. The displayed text then prefills a new-item dialog. On OK the new
        /// item's ID is written into the focused row, and a row still detached (a new grid row) is
        /// added to the grid's DataTable so that the value is kept.
        /// </summary>
        private void customGridKhoanMuc_ValidateEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if (!((((GridView) sender).FocusedColumn.FieldName != "VatTuHangHoa1ID") || e.Valid))
                {
                    string zoomString = ((GridView) sender).GetFocusedDisplayText();
                    FrmEditHangHoa faddhh = new FrmEditHangHoa(zoomString, zoomString, Guid.Empty);
                    if (faddhh.ShowDialog() == DialogResult.OK)
                    {
                        VatTuHangHoa item = (VatTuHangHoa) faddhh.DoiTuong;
                        DataRow row = ((GridView) sender).GetFocusedDataRow();
                        row["VatTuHangHoa1ID"] = item.ID;
                        if (row.RowState == DataRowState.Detached)
                            ((DataTable) this.customGridKhoanMuc.DataSource).Rows.Add(row);
                    }
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Runs for non-empty text in the item column that matched no item. When item codes are
        /// checked per supplier, the dialog gets the text as both code and name plus the supplier
        /// ID. Otherwise it gets an empty code and no supplier. The cast of cmbDoiTuong.EditValue
        /// to Guid throws when no supplier is chosen, and the catch shows and logs that error.
        /// </summary>
        private void customGridKhoanMuc_InvalidValueException(GridView gridView, string inputText)
        {
            try
            {
                if ((gridView.FocusedColumn.FieldName == "VatTuHangHoa1ID") && (inputText != ""))
                {
                    FrmEditHangHoa faddhh;
                    if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                    {
                        faddhh = new FrmEditHangHoa(inputText, inputText, (Guid) this.cmbDoiTuong.EditValue);
                    }
                    else
                    {
                        faddhh = new FrmEditHangHoa("", inputText, Guid.Empty);
                    }
                    if (faddhh.ShowDialog() == DialogResult.OK)
                    {
                        VatTuHangHoa item = (VatTuHangHoa) faddhh.DoiTuong;
                        // Setting the focused value to the new ID lets the grid accept the cell.
                        gridView.SetFocusedValue(item.ID);
                    }
                    else
                    {
                        // On cancel, a Tab keystroke is sent to move focus out of the invalid
                        // cell.
                        SendKeys.Send("{TAB}");
                    }
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Lowers by one the quantity of the first line whose item matches the active item found by
        /// the typed code, in the first dependent voucher. A quantity never drops below 1: a 2
        /// becomes 1, and a 1 stays 1. The method returns after the first matching line, whether or
        /// not it changed anything.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa byMaInHangHoaDangSuDung = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(this.cmbMaHang.Text);
            if (byMaInHangHoaDangSuDung != null)
            {
                foreach (KhoanMucChungTu khoanMuc in this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (khoanMuc.VatTuHangHoa1ID == byMaInHangHoaDangSuDung.ID)
                    {
                        if (khoanMuc.Value1 > 1M)
                        {
                            khoanMuc.Value1--;
                            // Any label text containing "SL" has "SL+" swapped for "SL-". Text
                            // without "SL" gets a "SL- | " prefix, so the label shows the
                            // direction of the last change.
                            if (this.lblThongTinTonKho.Text.Contains("SL"))
                            {
                                this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            }
                            else if (!this.lblThongTinTonKho.Text.Contains("SL-"))
                            {
                                this.lblThongTinTonKho.Text = string.Format("SL- | {0}", this.lblThongTinTonKho.Text);
                            }
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// On Enter, adds one of the item typed in the code combo. The lookup depends on the
        /// config: by code and supplier when codes are checked per supplier, otherwise among active
        /// items only. A found item raises the first matching line's quantity by one, or a new line
        /// with quantity 1 is created. An item that is not found leads to the catalogue checks
        /// below.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    VatTuHangHoa hangHoaByMaHangHoaAndDoiTuongNghiepVuID;
                    if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                    {
                        // Casting cmbDoiTuong.EditValue to Guid throws without a supplier. The
                        // outer catch shows and logs that error.
                        hangHoaByMaHangHoaAndDoiTuongNghiepVuID = DanhMucVatTuHangHoa.GetHangHoaByMaHangHoaAndDoiTuongNghiepVuID(this.cmbMaHang.Text, (Guid) this.cmbDoiTuong.EditValue);
                        if (hangHoaByMaHangHoaAndDoiTuongNghiepVuID != null)
                        {
                            KhoanMucChungTu khoanMucMoi;
                            foreach (KhoanMucChungTu khoanMuc in this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                if (khoanMuc.VatTuHangHoa1ID == hangHoaByMaHangHoaAndDoiTuongNghiepVuID.ID)
                                {
                                    khoanMuc.Value1++;
                                    // Same prefix rule as in TruSoLuongBangPhimTat, in the other
                                    // direction: "SL-" becomes "SL+", and text without "SL" gets a
                                    // "SL+ | " prefix.
                                    if (this.lblThongTinTonKho.Text.Contains("SL"))
                                    {
                                        this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                    }
                                    else if (!this.lblThongTinTonKho.Text.Contains("SL+"))
                                    {
                                        this.lblThongTinTonKho.Text = string.Format("SL+ | {0}", this.lblThongTinTonKho.Text);
                                    }
                                    return;
                                }
                            }
                            // The new line is created from the first dependent voucher's list and
                            // then added to _PhieuBangKeMuaHang's list.
                            khoanMucMoi = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            khoanMucMoi.VatTuHangHoa1ID = hangHoaByMaHangHoaAndDoiTuongNghiepVuID.ID;
                            khoanMucMoi.Value1 = 1M;
                            this._PhieuBangKeMuaHang.DanhSachKhoanMuc.Add(khoanMucMoi);
                        }
                        else
                        {
                            // No item for this supplier: the code is looked up in the whole
                            // catalogue to tell apart an unknown code, an inactive item and an
                            // item owned by another partner.
                            VatTuHangHoa hangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", this.cmbMaHang.Text);
                            if (hangHoa == null)
                            {
                                string maHang = this.cmbMaHang.Text;
                                FrmEditHangHoa faddhh = new FrmEditHangHoa(maHang, maHang, Guid.Empty);
                                if (faddhh.ShowDialog() == DialogResult.OK)
                                {
                                    VatTuHangHoa hanghoa = (VatTuHangHoa) faddhh.DoiTuong;
                                    // Only selects the new item in the combo. No line is added
                                    // until Enter is pressed again.
                                    this.cmbMaHang.EditValue = hanghoa.ID;
                                }
                            }
                            else if (!hangHoa.TrangThai)
                            {
                                MessageBox.Show(string.Format("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng", new object[0]));
                            }
                            else if ((hangHoa.DoiTuongNghiepVu != null) && (MessageBox.Show(string.Format("Mã này đã nhập cho NCC: '{0}'.\nBạn có muốn tạo mã mới cho NCC này không?", hangHoa.DoiTuongNghiepVu.Ten), "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes))
                            {
                                string maHang = this.cmbMaHang.Text;
                                FrmEditHangHoa faddhh = new FrmEditHangHoa(maHang, maHang, (Guid) this.cmbDoiTuong.EditValue);
                                if (faddhh.ShowDialog() == DialogResult.OK)
                                {
                                    VatTuHangHoa hanghoa = (VatTuHangHoa) faddhh.DoiTuong;
                                    this.cmbMaHang.EditValue = hanghoa.ID;
                                }
                            }
                        }
                    }
                    else
                    {
                        // In this mode the lookup covers only active items. An item found
                        // afterwards by code alone is therefore reported as inactive.
                        hangHoaByMaHangHoaAndDoiTuongNghiepVuID = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(this.cmbMaHang.Text);
                        if (hangHoaByMaHangHoaAndDoiTuongNghiepVuID != null)
                        {
                            KhoanMucChungTu khoanMucMoi;
                            foreach (KhoanMucChungTu khoanMuc in this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                if (khoanMuc.VatTuHangHoa1ID == hangHoaByMaHangHoaAndDoiTuongNghiepVuID.ID)
                                {
                                    khoanMuc.Value1++;
                                    if (this.lblThongTinTonKho.Text.Contains("SL"))
                                    {
                                        this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                    }
                                    else if (!this.lblThongTinTonKho.Text.Contains("SL+"))
                                    {
                                        this.lblThongTinTonKho.Text = string.Format("SL+ | {0}", this.lblThongTinTonKho.Text);
                                    }
                                    return;
                                }
                            }
                            khoanMucMoi = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            khoanMucMoi.VatTuHangHoa1ID = hangHoaByMaHangHoaAndDoiTuongNghiepVuID.ID;
                            khoanMucMoi.Value1 = 1M;
                            this._PhieuBangKeMuaHang.DanhSachKhoanMuc.Add(khoanMucMoi);
                        }
                        else
                        {
                            VatTuHangHoa hangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", this.cmbMaHang.Text);
                            if (hangHoa == null)
                            {
                                string maHang = this.cmbMaHang.Text;
                                FrmEditHangHoa faddhh = new FrmEditHangHoa(maHang, maHang, Guid.Empty);
                                if (faddhh.ShowDialog() == DialogResult.OK)
                                {
                                    VatTuHangHoa hanghoa = (VatTuHangHoa) faddhh.DoiTuong;
                                    this.cmbMaHang.EditValue = hanghoa.ID;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Regenerates the voucher numbers from the chosen warehouse's code. For the marker store,
        /// both numbers are generated from the warehouse code plus a suffix. For other stores, only
        /// txtSoPhieu is generated, from a prefix plus the warehouse code. The store is looked up
        /// from Config.StoreID, not from _Store. All exceptions are swallowed, so on failure the
        /// numbers keep their previous text.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            Store store;
            try
            {
                if (this.cmbKho.EditValue != null)
                {
                    Kho byID = DanhMucKho.Instance.GetByID((Guid) this.cmbKho.EditValue);
                    if (byID != null)
                    {
                        store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                        if (store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            this.txtSoPhieu.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuBangKeMuaHang").ID, byID.Ma + "PBKMH", 4, true);
                            this.txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("BangKeMuaHang").ID, byID.Ma + "BKMH", 4, true);
                        }
                        else
                        {
                            this.txtSoPhieu.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuBangKeMuaHang").ID, "PBKMH/" + byID.Ma, 7, true);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Stock is shown only when a warehouse is chosen as a non-empty Guid. Otherwise the
            // label is left as it is.
            if ((this.cmbKho.EditValue is Guid) && (((Guid) this.cmbKho.EditValue) != Guid.Empty))
            {
                try
                {
                    // The base method gets the warehouse, item, voucher date, form size and label.
                    // The label is made visible right after the call returns.
                    base.TinhToanVaHienThiTonThread((Guid) this.cmbKho.EditValue, vatTuHangHoaID, this.dateNgay.DateTime, base.Width, base.Height, this.lblThongTinTonKho, 0);
                    this.lblThongTinTonKho.Visible = true;
                }
                catch (Exception exception)
                {
                    FrmExceptionNotifier.ShowAndLog(exception);
                }
            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Same as the combo handler, so stock info looks the same whichever control asks for it.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if ((this.cmbKho.EditValue is Guid) && (((Guid) this.cmbKho.EditValue) != Guid.Empty))
            {
                try
                {
                    base.TinhToanVaHienThiTonThread((Guid) this.cmbKho.EditValue, vatTuHangHoaID, this.dateNgay.DateTime, base.Width, base.Height, this.lblThongTinTonKho, 0);
                    this.lblThongTinTonKho.Visible = true;
                }
                catch (Exception exception)
                {
                    FrmExceptionNotifier.ShowAndLog(exception);
                }
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Logs the deletion with both voucher numbers and the voucher-type code, then deletes the
        /// line from the database. The item ID is read before the row is handed to the delete. When
        /// the voucher type keeps remembered purchase and sale prices, the remembered price for
        /// this supplier and item is rebuilt from history. A row without a Guid item ID skips that
        /// step.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                base.LogXoaKhoanMuc(row, this.txtSo.Text, this.txtSoPhieu.Text, DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).Ma);
                object vatTuHangHoa1ID = row["VatTuHangHoa1ID"];
                this._PhieuBangKeMuaHang.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
                if (DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    if (vatTuHangHoa1ID is Guid)
                    {
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(this._ChungTu.DoiTuongNghiepVu1ID, (Guid) vatTuHangHoa1ID);
                    }
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            // Prints each dependent voucher in list order.
            foreach (ChungTu chungTu in this._ChungTu.DanhSachChungTuPhuThuoc)
            {
                chungTu.PrintChungTu();
            }
        }

        private void btnTaoVTHH_Click(object sender, EventArgs e)
        {
            // Opens the item menu at the button's top-left corner.
            this.contextMenuStripHangHoa.Show(this.btnTaoVTHH, new System.Drawing.Point(0, 0));
        }

        private void danhMụcHàngHóaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Shown modally, so this handler waits until the catalogue form closes.
                FrmDanhMucVatTuHangHoa fDMHangHoa = new FrmDanhMucVatTuHangHoa();
                fDMHangHoa.ShowDialog();
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        private void thêmMớiHàngHóaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens an empty new-item dialog. On OK the new item is selected in the code
                // combo, but no line is added.
                FrmEditHangHoa faddhh = new FrmEditHangHoa("", "", Guid.Empty);
                if (faddhh.ShowDialog() == DialogResult.OK)
                {
                    VatTuHangHoa item = (VatTuHangHoa) faddhh.DoiTuong;
                    this.cmbMaHang.EditValue = item.ID;
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose, not from a finalizer,
            // then lets the base form release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
