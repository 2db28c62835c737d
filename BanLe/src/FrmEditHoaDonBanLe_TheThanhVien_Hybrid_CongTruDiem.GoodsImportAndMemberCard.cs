/*
 * Holds the retail invoice form's handlers for invoice lines, Excel import and member cards.
 * Deleting a grid line writes a usage-log entry first and then removes the line from the database.
 * The Excel import adds goods to the first dependent document's item table, asks once how to treat
 * duplicates, and can export rejected rows. A total-discount amount is turned into one percentage
 * written to every line. A member card is found through a combo or a scanned code; only a fast
 * 13-character scan is accepted, and the reward balance can be taken off the amount due.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using GeneralLibs;
using Microsoft.Office.Interop.Excel;
using Vouchers;
using Lists;
using DevExpress.XtraEditors;
using BasicForms;
using CustomControls;
using KhuyenMai;
using System.Data.Sql;
using System.Net.NetworkInformation;
using DataTable = System.Data.DataTable;
using Application = System.Windows.Forms.Application;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem : FrmBase
    {
        #region Custom Events
        /// <summary>
        /// Logs the removal of a grid line that has not been saved, then deletes that line through
        /// the document's item list. A failure while logging goes to the outer catch before
        /// DeleteSingleKhoanMucFromDB runs, so no line is deleted without a log entry.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid vatTuID = Guid.Empty;
                Guid khoID = Guid.Empty;



                // A missing or non-Guid item ID leaves Guid.Empty, and the lookup that follows may
                // then return null, which selects the shorter log text.
                if (row["VatTuHangHoa1ID"] is Guid) vatTuID = (Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty) khoID = (Guid)cmbKho.EditValue;
                var vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuID);
                string str = "";
                // Ghi nhật ký xóa
                try
                {
                    if (vatTu != null)
                    {
                        // Quantity is converted with Convert.ToInt32, so a fractional Value1 is
                        // logged rounded to a whole number (2.7 is logged as 3).
                        str = string.Format(@"Khoản mục HĐBL mà chưa lưu: {0}, Giá bán lẻ: {1} đ,SL: {2}, trong chứng từ {3}",
                            vatTu.Ma,
                            vatTu.GiaBia,
                            Convert.ToInt32(row["Value1"]),
                            txtSo.Text);
                    }
                    else
                    {
                        // Without a catalogue item the line's own KhoanMucChungTuID and the
                        // document number from _ChungTu identify the entry, where the branch above
                        // uses the text box number.
                        str = string.Format(@"Khoản mục HĐBL mà chưa lưu: {0}, trong chứng từ {1}",
                            row["KhoanMucChungTuID"],
                            _ChungTu.So);
                    }
                    NhatKySuDung.Insert2DB("Xóa", str);
                }
                catch (SqlException sqlex)
                {
                    // SQL errors become a CustomException with a readable message; other errors
                    // are rewrapped keeping only their message, and any of them is shown by the
                    // outer handler.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);

                }
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shows stock for the item under the grid cursor in the chosen warehouse as of the
        /// document date; nothing is shown while no warehouse is selected.
        /// </summary>
        private void customGridKhoanMuc_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {

            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }

            try
            {
                // The form's size is passed so the stock label can be placed inside the form.
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, Width, Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same stock display as the grid handler, raised from the item-code combo.
        /// </summary>
        private void cmbMaHang_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }


            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, Width, Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        /// <summary>
        /// Reacts to a change of tax rate while the invoice is being edited; a saved or undefined
        /// document and an empty rate are left alone.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.Saved || _EditState == EditState.Undefined) return;

                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty) return;
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");

                // Every row's discount (Value8) is read and written back as a decimal. An empty or
                // non-numeric value makes Convert.ToDecimal throw, which stops the loop; the error
                // is only logged, and the progress bar is closed in finally.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    decimal chietkhau;
                    chietkhau = Convert.ToDecimal(row["Value8"].ToString());
                    row["Value8"] = chietkhau;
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
            return;
        }

        /// <summary>
        /// Builds the empty table that gathers import rows which could not be added, in the order
        /// code, quantity, price, discount.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable dtbl = new DataTable();
            try
            {
                dtbl.Columns.Add("Mã", typeof(string));
                dtbl.Columns.Add("Số lượng", typeof(decimal));
                dtbl.Columns.Add("Giá bán", typeof(decimal));
                dtbl.Columns.Add("Chiết khấu", typeof(int));
                // The note column is added only for a store whose name contains VALRAREL; every
                // write to "Ghi chú" or "Text1" below has the same check, so the column exists
                // whenever it is used.
                if (_Store.Ten.ToUpper().Contains("VALRAREL")) dtbl.Columns.Add("Ghi chú", typeof(string));

            }
            catch (SqlException sqlex)
            {
                // The same error wrapping as the deletion log: SQL errors become CustomException,
                // CustomException passes through unchanged, and others keep only their message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            return dtbl;
        }

        /// <summary>
        /// Imports goods from an Excel sheet into the first dependent document. A customer must be
        /// chosen first, since the warning says remembered prices are saved against the customer.
        /// </summary>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
                object doiTuongEditValue = cmbDoiTuong.EditValue;
                if (!(doiTuongEditValue is Guid) || (Guid)doiTuongEditValue == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                    return;
                }
                // Set once any row ends in the rejected table; only then is the export prompt
                // shown.
                bool THEM_HANG_KHONG_HOP_LE=false;
                DataTable table = PreparingTable();
                ApplicationClass excel = null;
                Workbook book = null;
            try
            {

                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "Excel file|*.xlsx;*.xls";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();

                    string fileName = openFileDialog1.FileName;
                    excel = new ApplicationClass();
                    // The workbook is opened read-only, so the source file is never changed.
                    book = excel.Workbooks.Open(fileName, 0, true, 5, "", "", true, XlPlatform.xlWindows, "\t", false,
                        false, 0, true, 1, 0);
                    Worksheet sheet = (Worksheet)book.ActiveSheet;
                    Range range = sheet.UsedRange;
                    // A sheet with fewer than four used columns imports nothing and gives no
                    // message.
                    if (range.Columns.Count >= 4)
                    {
                        Hashtable hashtableMaHang = new Hashtable();
                        bool? ghiDe = null, congDon = null, boQua = null;

                        // Row 1 is treated as a header. Columns 2 to 6 hold code, quantity, price,
                        // discount and note; column 1 is not read.
                        for (int i = 2; i <= range.Rows.Count; i++)
                        {

                            try
                            {
                                string ma = "";
                                Decimal soLuong = 0, giaBan = 0;
                                string hangHoaVietTay = "";
                                decimal chietKhau = 0;

                                try
                                {
                                    // Each cell is read in its own try, so an empty or unreadable
                                    // cell keeps the default of "" or 0 and the row goes on.
                                    ma = ((range.Cells[i, 2] as Range).Text).ToString().Trim();
                                }
                                catch (Exception ex1)
                                {
                                    
                                }
                                try
                                {
                                    soLuong = Convert.ToDecimal(((range.Cells[i, 3] as Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex1)
                                {
                                }

                                try
                                {
                                    giaBan = Decimal.Parse(((range.Cells[i, 4] as Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex1)
                                {
                                }
                                try
                                {
                                    chietKhau = Decimal.Parse(((range.Cells[i, 5] as Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex1)
                                {
                                }
                                try
                                {
                                    hangHoaVietTay = ((range.Cells[i, 6] as Range).Value2).ToString();
                                }
                                catch (Exception ex1)
                                {
                                }

                                // A row with quantity and price but no code is reported and
                                // skipped; the number shown is the sheet row minus 2, so sheet row
                                // 5 is reported as 3. A row without a code and with a zero
                                // quantity or price ends up in no table at all.
                                if (ma == "" && soLuong != 0 && giaBan != 0)
                                {
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }
                                // Items are matched by their code through the catalogue's "Ma"
                                // property.
                                VatTuHangHoa vatTu = (VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);

                                // Lines go into the first dependent document's item table, not
                                // into _ChungTu's own list.
                                ChungTu ctrl = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow() as ChungTu;
                                if (ma != "" && vatTu != null)
                                {
                                    // Finds lines already holding this item, so a code listed
                                    // twice in the file or already on the invoice is a duplicate.
                                    DataRow[] selectAllVatTu =
                                        ctrl.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'",
                                                                                          vatTu.ID));
                                    if (selectAllVatTu.Length == 0)
                                    {
                                        // New lines take the catalogue cover price (GiaBia) as
                                        // Value12; the sheet price is only kept in the rejected
                                        // table.
                                        DataRow row = ctrl.DanhSachKhoanMuc.DataTable.NewRow();
                                        row["VatTuHangHoa1ID"] = vatTu.ID;
                                        row["Value12"] = vatTu.GiaBia;
                                        row["Value1"] = soLuong;
                                        row["Value8"] = chietKhau;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL")) row["Text1"] = hangHoaVietTay;
                                        ctrl.DanhSachKhoanMuc.DataTable.Rows.Add(row);

                                    }
                                    else
                                    {
                                        // Relabels the three standard buttons as overwrite, add up
                                        // and skip before the dialog is shown.
                                        MessageBoxManager.Abort = "Ghi đè";
                                        MessageBoxManager.Retry = "Cộng dồn";
                                        MessageBoxManager.Ignore = "Bỏ qua";
                                        MessageBoxManager.Register();
                                        // The choice is asked only at the first duplicate and kept
                                        // in the three flags for every later duplicate of this
                                        // import.
                                        if (ghiDe == null && congDon == null && boQua == null)
                                        {
                                            switch (
                                                
                                                MessageBox.Show(
                                                    string.Format(
                                                        "File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?",
                                                        vatTu.Ma), "Tùy chọn",
                                                    MessageBoxButtons.AbortRetryIgnore))
                                            {
                                                // Abort is the button labelled overwrite, Retry is
                                                // add up, and Ignore or any other result skips.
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
                                                case DialogResult.Ignore:
                                               default:
                                                    ghiDe = false;
                                                    congDon = false;
                                                    boQua = true;
                                                    break;
                                            }
                                        }
                                        // Overwrite replaces quantity, discount and note on the
                                        // first matching line only.
                                        if (ghiDe == true)
                                        {
                                            selectAllVatTu[0]["VatTuHangHoa1ID"] = vatTu.ID;
                                            selectAllVatTu[0]["Value12"] = vatTu.GiaBia;
                                            selectAllVatTu[0]["Value1"] = soLuong;
                                            selectAllVatTu[0]["Value8"] = chietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL")) selectAllVatTu[0]["Text1"] = hangHoaVietTay;
                                        }
                                        else if (congDon == true)
                                        {
                                            // Add up sums quantities when the stored one is a
                                            // decimal: 3 on the invoice plus 2 in the file gives
                                            // 5; otherwise the file quantity is used. The discount
                                            // is still replaced.
                                            selectAllVatTu[0]["VatTuHangHoa1ID"] = vatTu.ID;
                                            selectAllVatTu[0]["Value12"] = vatTu.GiaBia;
                                            if (selectAllVatTu[0]["Value1"] is decimal)
                                                selectAllVatTu[0]["Value1"] = (decimal)selectAllVatTu[0]["Value1"] +
                                                                              soLuong;
                                            else
                                                selectAllVatTu[0]["Value1"] = soLuong;
                                            selectAllVatTu[0]["Value8"] = chietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL")) selectAllVatTu[0]["Text1"] = hangHoaVietTay;
                                        }
                                        else if (boQua == true)
                                        {
                                                // A skipped duplicate is recorded as rejected so it
                                                // can be exported.
                                                THEM_HANG_KHONG_HOP_LE =true;
                                                DataRow rowError = table.NewRow();
                                                if (ma != "")
                                                {
                                                    rowError["Mã"] = ma;
                                                    rowError["Số lượng"] = soLuong;
                                                    rowError["Giá bán"] = giaBan;
                                                    rowError["Chiết khấu"] = chietKhau;
                                                    if (_Store.Ten.ToUpper().Contains("VALRAREL")) rowError["Ghi chú"] = hangHoaVietTay;
                                                    table.Rows.Add(rowError);
                                                }
                                            }

                                    }
                                    // Rows with a known code end here, so only unknown codes reach
                                    // the rejected-row block below.
                                    continue;
                                }

                                // A code not found in the catalogue is recorded with the sheet's
                                // values.
                                DataRow rowError1 = table.NewRow();
                                if (ma != "")
                                {
                                    THEM_HANG_KHONG_HOP_LE = true;
                                    rowError1["Mã"] = ma;
                                    rowError1["Số lượng"] = soLuong;
                                    rowError1["Giá bán"] = giaBan;
                                    rowError1["Chiết khấu"] = chietKhau;
                                    if (_Store.Ten.ToUpper().Contains("VALRAREL")) rowError1["Ghi chú"] = hangHoaVietTay;
                                    table.Rows.Add(rowError1);
                                }
                                // The indexer keeps one entry per code, so a second unknown row
                                // with the same code does not stop the import.
                                if (ma!="") hashtableMaHang[ma] = null;
				
			}
                                catch (SqlException sqlex)
                                {
                                    // Any SQL or other error in a row is rethrown, ending the
                                    // whole import; the outer catch shows it, and finally closes
                                    // Excel.
                                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
                                }
                                catch (Exception ex)
                                {
                                    if (ex is CustomException) throw ex;
                                    throw new Exception(ex.Message);
                                }
                        }
                    }
                    // The workbook is closed and set to null so that finally does not close it a
                    // second time.
                    book.Close(false, fileName, true);
                    book = null;
                    // Totals are recomputed once after all rows, and the progress bar is closed
                    // before the export question appears.
                    FillTongCong();
                    FrmProgressBar.FinishShowProgress();
                    if (THEM_HANG_KHONG_HOP_LE &&
                        MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo",
                                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                       // Only runs when at least one row was rejected and the user answers Yes.
                       GeneralLibs.ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", table);
                    }

                }
            }

            catch(Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            finally
            {

                // Closing the book in finally covers the error path; a failure here is only logged
                // so Excel still quits.
                try
                {
                    if (book != null) book.Close(false, System.Type.Missing, System.Type.Missing);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.Log(ex);
                }
                // Quitting ends the Excel process started for this import, whether or not the
                // import succeeded.
                if (excel != null) excel.Quit();
                FrmProgressBar.FinishShowProgress();

            }
        }



        /// <summary>
        /// Card payment: while editing, checked sets the amount paid to the total and unchecked
        /// sets it to 0.
        /// </summary>
        private void chkThanhToanQuaThe_CheckedChanged(object sender, EventArgs e)
        {
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                if (chkThanhToanQuaThe.Checked) txtSoTienKhachDua.EditValue = txtTongSoTien.EditValue;
                else txtSoTienKhachDua.EditValue = 0;
            }
            // On a saved invoice the flag is stored in TrueFalse1 and written to the database at
            // once.
            if (_EditState == EditState.Saved)
            {
                _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                _ChungTu.Update2DB();
                //Lưu vào database
            }
        }

        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                // Holding Ctrl opens the loyal-customer list; a plain click opens a blank customer
                // form, and the new customer is selected in cmbDoiTuong when it returns OK.
                if (Control.ModifierKeys == Keys.Control)
                {
                    Form fr = new ListForms.FrmDanhMucKhachHangThanThiet();
                    fr.ShowDialog();
                }
                else
                {
                    ListForms.FrmEditKhachHangThanThiet frm = new ListForms.FrmEditKhachHangThanThiet(null);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        var obj = (DoiTuongNghiepVu)frm.DoiTuong;
                        cmbDoiTuong.EditValue = obj.ID;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void btnNhanTraLai_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = null;

                // The return form gets a fresh document of type "HangBanTraLai" and opens
                // non-modally beside this invoice.
                frm = new BanHang.FrmEditHangBanTraLaiBanLe(ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai").ID));

                if (frm != null)
                {
                    frm.Show();
                    frm.BringToFront();
                    // The open form is found by its Name and focused; if the new form still lacks
                    // focus, this form is sent back and the new one is brought up again.
                    Application.OpenForms[frm.Name].Focus();
                    if (!frm.Focused)
                    {
                        SendToBack();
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
        /// For a chosen customer other than the one named "Khách lẻ", reads their sales total from
        /// the customer list.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;
                var row = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByID((Guid)cmbDoiTuong.EditValue);
                if (row != null)
                {
                    if (row.Ten.Trim() != "Khách lẻ")
                    {

                        decimal flag = DanhMucDoiTuongNghiepVu.GetDoanhSoByID(row.ID);

                        // The format groups the digits in threes with spaces and shows no decimal
                        // places.
                        string flagShow = string.Format("{0:### ### ### ### ###}", flag);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Turns a typed total discount amount into one percentage applied to every line. For a
        /// 50,000 discount on a 1,000,000 cover-price total, each line's Value8 becomes 5.
        /// </summary>
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The flag is held while the rows change and cleared in finally before a single
                // FillTongCong, so the totals are recomputed once.
                _PreventFillTongCong = true;
                decimal phanTramCK = 0, tongCK = 0, tongGiaBia = 0, tongThanhTien = 0;
                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                    tongCK = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                    tongGiaBia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                    tongThanhTien = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());
                // With a zero cover-price total no percentage can be formed and the lines are left
                // unchanged.
                if (tongGiaBia != 0)
                {
                    phanTramCK = tongCK*100/tongGiaBia;
                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        row["Value8"] = phanTramCK;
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
        #region Thành viên
        /// <summary>
        /// Finds a member card and shows its holder, phone, ID number and reward balance. The
        /// labels are cleared first, so an early return or a lookup that finds nothing never leaves
        /// the previous card showing.
        /// </summary>
        private void TimThongTinTheThanhVien()
        {
            lblMaThe.Text = "";
            lblHoTen.Text = "";
            lblDienThoai.Text = "";
            lblCMND.Text = "";
            string theThanhVienID = "";
            // With the combo shown, the key is the selected Guid as text, or the typed text when
            // the value is "0"; otherwise the scanned or typed code is used.
            if (_ShowTheThanhVienCombo)
            {
                if (cmbTheThanhVien == null || !(cmbTheThanhVien.EditValue is Guid) || cmbTheThanhVien.Text.Trim() == "") return;
                if (cmbTheThanhVien.EditValue.ToString() != "0")
                    theThanhVienID = cmbTheThanhVien.EditValue.ToString();
                else
                    theThanhVienID = cmbTheThanhVien.Text.Trim();
            }
            else
            {
                if (txtTheThanhVienPassword.Text == "") return;
                theThanhVienID = txtTheThanhVienPassword.Text.Trim();
            }

            SqlConnection connect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                connect.Open();
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                DataTable dataTable = new DataTable();

                // cmd is a form field, so this query's command stays in it after the method
                // returns; the key is passed as a parameter, not joined into the SQL.
                cmd = connect.CreateCommand();
                cmd.Parameters.Clear();
                if (_ShowTheThanhVienCombo)
                {
                    // A Guid value is matched on the card row ID; text is matched on the card
                    // code. Both queries join the card tier to get its discount percentage.
                    if (cmbTheThanhVien.EditValue is Guid)
                        cmd.CommandText = "SELECT A.*, B.PhanTramCK FROM A0_DMThanhVien A INNER JOIN A0_DMHangThe B ON A.HangTheID = B.ID WHERE A.ID = @TheThanhVienID";
                    else
                        cmd.CommandText = "SELECT A.*, B.PhanTramCK FROM A0_DMThanhVien A INNER JOIN A0_DMHangThe B ON A.HangTheID = B.ID WHERE A.MaThe = @TheThanhVienID";
                }
                else
                {
                    cmd.CommandText = "SELECT A.*, B.PhanTramCK FROM A0_DMThanhVien A INNER JOIN A0_DMHangThe B ON A.HangTheID = B.ID WHERE A.MaThe = @TheThanhVienID";
                }
                cmd.Parameters.AddWithValue("@TheThanhVienID", theThanhVienID);
                cmd.CommandType = CommandType.Text;
                dataAdapter.SelectCommand = cmd;
                dataAdapter.Fill(dataTable);
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    DataRow row = dataTable.Rows[0];
                    // Columns holding DBNull are not strings, so their labels stay empty.
                    if (row["MaThe"] is string)
                        lblMaThe.Text = "Mã thẻ: " + ((string)row["MaThe"]);
                    if (row["HoTen"] is string)
                        lblHoTen.Text = "Họ tên: " + ((string)row["HoTen"]);
                    if (row["DienThoai"] is string)
                        lblDienThoai.Text = "SĐT: " + ((string)row["DienThoai"]);
                    if (row["CMND"] is string)
                        lblCMND.Text = "Số CMND: " + ((string)row["CMND"]);

                    // The balance is fetched by card code; a card row with an empty code keeps the
                    // previous _DiemTichLuy.
                    if (CommonLib.ConvertToString(row["MaThe"]) != "")
                        _DiemTichLuy = DanhMucThanhVien.GetSoTienTichLuyConLaiInt(CommonLib.ConvertToString(row["MaThe"]));
                    lblDiemDaCo.Text = "Số tiền thưởng: " + _DiemTichLuy.ToString("### ### ### ###") + " vnđ";
                    // The deduction option appears only from a balance of 100,000; at 99,999 it
                    // stays hidden.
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
                    // When no card is found the balance is reset and the deduction unchecked, so
                    // no reward from an earlier card is taken off this invoice.
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    _DiemTichLuy = 0;
                    lblDiemDaCo.Text = "";
                    chkTruDiemTichLuy.Checked = false;
                    chkTruDiemTichLuy.Text = "";
                    chkTruDiemTichLuy.Visible = false;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed in finally whether the lookup succeeds or throws.
                connect.Close();
            }
        }
        /// <summary>
        /// Creates a member in the customer form, selects the new card in the combo and looks it up
        /// at once.
        /// </summary>
        private void btnNewTheThanhVien_Click(object sender, EventArgs e)
        {
            ListForms.FrmEditKhachHangThanThiet frm = new ListForms.FrmEditKhachHangThanThiet(null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                var obj = (ThanhVien)frm.DoiTuong;
                cmbTheThanhVien.EditValue = obj.ID;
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
        /// Clearing the combo text clears the member labels; any other text runs a lookup.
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
                    chkTruDiemTichLuy.Visible = true;
            }
            else
            {
                btnTimTheThanhVien_Click(null, null);
            }
            // A change of card always unchecks the deduction, and the checkbox handler then sets
            // the deduction back to 0.
            if (chkTruDiemTichLuy.Checked)
                chkTruDiemTichLuy.Checked = false;
        }
        #endregion

        /// <summary>
        /// The deduction is all or nothing: the full balance when checked, 0 when unchecked, and
        /// the field cannot be edited by hand.
        /// </summary>
        private void chkTruDiemTichLuy_CheckedChanged(object sender, EventArgs e)
        {
            txtTienTruThuong.Properties.ReadOnly = true;
            
            if (chkTruDiemTichLuy.Checked)
                txtTienTruThuong.EditValue = _DiemTichLuy;
            else
                txtTienTruThuong.EditValue = 0m;
            
        }

        /// <summary>
        /// Works out change from amount paid plus reward deduction against the total. With a total
        /// of 500,000, 300,000 paid and 150,000 reward, it shows "Tiền thiếu" 50,000 in salmon; an
        /// exact match shows "Tiền thừa" 0 in blue.
        /// </summary>
        private void txtTienTruThuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal tongSoTien = 0, flag, flag1;
                tongSoTien = GeneralLibs.CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                flag = GeneralLibs.CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                flag1 = GeneralLibs.CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
                if (flag + flag1 >= tongSoTien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = (flag + flag1 - tongSoTien);
                    
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = (tongSoTien - (flag + flag1));
                    
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
               }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            
        }

        /// <summary>
        /// Times card-code entry: the first character starts the clock and the thirteenth stops it.
        /// If the text grows past 13, the end time stays at the thirteenth character.
        /// </summary>
        private void txtTheThanhVienPassword_TextChanged(object sender, EventArgs e)
        {

            if (txtTheThanhVienPassword.Text.Length == 1)
            {
                _TimeStart = DateTime.Now;
                _Finished = false;
            }

            // _Finished is set to true here and reset when a new entry starts, so a later entry
            // is not judged by an earlier entry's times.
            if (txtTheThanhVienPassword.Text.Length == 13)
            {
                _TimeEnd = DateTime.Now;    
                _Finished = true;
            }
            
            // When the combo is empty the member labels and the deduction are cleared as the code
            // is typed.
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
                    chkTruDiemTichLuy.Visible = true;
                else
                    chkTruDiemTichLuy.Visible = false;
            }
        }

        /// <summary>
        /// Accepts a card code only if 13 characters were entered in under one second, which
        /// separates a barcode scan from typing by hand. A scan of 0.4 s passes; 13 characters
        /// typed over 3 s, or fewer than 13, are rejected with the not-found message.
        /// </summary>
        private bool CheckNhapPassTuMayQuetMaVach(DateTime timeStart, DateTime timeEnd,  bool finished)
        {
            try
            {
                if (finished == false)
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    return false;
                }

                TimeSpan chenhLechThoiGian = timeEnd - timeStart;
                if (chenhLechThoiGian.TotalSeconds >= 1)
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                
                // Any error in the check counts as a rejected entry.
                return false;
            }
            
        }

        private void txtTheThanhVienPassword_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Key value 13 is Enter, which a scanner sends after the code.
                if (e.KeyValue == 13)
                {
                    if (CheckNhapPassTuMayQuetMaVach(_TimeStart, _TimeEnd, _Finished))
                    {
                        TimThongTinTheThanhVien();
                    }
                    // Selecting all the text lets the next scan replace it instead of being
                    // appended.
                    txtTheThanhVienPassword.SelectAll();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
