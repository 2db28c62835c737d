/*
 * Imports retail invoice lines from an Excel workbook into the first dependent voucher's item
 * table, and handles a few other events on the invoice form. The import handler first requires a
 * customer Guid. It then opens the chosen file read-only through Excel interop and reads every row
 * from the second one on. Each goods code is looked up in the catalogue, and the row is either
 * added as a new item or merged into an existing one, using a single overwrite, accumulate or skip
 * choice that is asked once per import. Rows that are skipped or whose code is unknown go into a
 * side table from PreparingTable, which the user can export at the end. The other handlers copy
 * the total into the cash-given field for card payment, open customer forms, and open a
 * sales-return form.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ListForms;
using Lists;
using Vouchers;
using BasicForms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using GeneralLibs;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BanHang;
using Microsoft.Office.Interop.Excel;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_2016 : FrmBase
    {
        public delegate void OnVoucherChanged(Vouchers.ChungTu chungTu);
        public delegate void OnRequestAddNew();

        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            // The customer must be a non-empty Guid before anything is read; the warning says it
            // is needed so that remembered prices can be saved.
            if (cmbDoiTuong.EditValue == null || !(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }
            // Set to true whenever a row lands in the leftover table dt; only then is the export
            // offered at the end.
            bool vantohop = false;
            System.Data.DataTable dt = PreparingTable();
            // app and workbook are declared outside the try so the finally block can still close
            // the workbook and quit Excel when reading fails.
            ApplicationClass app = null;
            Workbook workbook = null;
            try
            {
                OpenFileDialog opf = new OpenFileDialog();
                opf.Filter = "Excel file|*.xlsx;*.xls";
                if (opf.ShowDialog() == DialogResult.OK)
                {
                    
                        FrmProgressBar.StartShowProgress();
                        string path = opf.FileName;
                        app = new ApplicationClass();
                        // The third argument opens the workbook read-only, so the user's file is
                        // never modified.
                        workbook = app.Workbooks.Open(path, 0, true, 5, "",
                            "", true, XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);

                        Worksheet ws = (Worksheet)workbook.ActiveSheet;

                        Microsoft.Office.Interop.Excel.Range range = ws.UsedRange;
                        // Expected columns are 2 code, 3 quantity, 4 price, 5 discount and 6 free
                        // text; column 1 is not read. A sheet with fewer than four used columns
                        // adds nothing, but the workbook is still closed and totals refreshed.
                        if (range.Columns.Count >= 4)
                        {
                            // Records each distinct code not found in the catalogue, adding each
                            // code only once.
                            Hashtable hashtable = new Hashtable();

                            // All three flags stay null until the first duplicate goods is met;
                            // the answer given then applies to every later duplicate in the same
                            // import.
                            bool? ghiDe = null;
                            bool? congDon = null;
                            bool? boQua = null;

                            // Row 1 is treated as a header and skipped; the loop runs through the
                            // last row of the used range.
                            for (int i = 2; i <= range.Rows.Count; i++)
                            {
                                try
                                {
                                    string maHang = "";
                                    decimal SoLuong = 0;
                                    decimal GiaBan = 0;
                                    string Text = "";
                                    decimal ChietKhau = 0;
                                    VatTuHangHoa vthh = null;
                                    // Each cell is read in its own try block, so a blank or
                                    // non-numeric cell leaves its default ("" or 0) instead of
                                    // dropping the row. For example, a blank quantity cell has a
                                    // null Value2, the ToString call throws, and SoLuong stays 0.
                                    try { maHang = (range.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text.ToString().Trim(); }
                                    catch (Exception ex) { }

                                    try { SoLuong = Convert.ToDecimal((range.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim()); }
                                    catch (Exception ex) { }

                                    try { GiaBan = decimal.Parse((range.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim()); }
                                    catch (Exception ex) { }
                                    try { ChietKhau = decimal.Parse((range.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim()); }
                                    catch (Exception ex) { }
                                    try { Text = ((range.Cells[i, 6] as Microsoft.Office.Interop.Excel.Range).Value2).ToString(); }
                                    catch (Exception ex) { }

                                    // A row with no code but a non-zero quantity and price is
                                    // reported and skipped. A row with no code and a zero quantity
                                    // or price falls through to the lookup and ends up adding
                                    // nothing, because every later branch needs a non-empty code.
                                    if ((maHang == "") && ((SoLuong != 0) && (GiaBan != 0)))
                                    {
                                        MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                        continue;
                                    }
                                    // A null result sends the row to the leftover table further
                                    // down.
                                    vthh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maHang) as VatTuHangHoa;

                                    #region đưa vào lưới
                                    // The target table is the first dependent voucher's item list;
                                    // it is fetched again for each row.
                                    Vouchers.ChungTu ctLoc = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                                    if ((maHang != "") && (vthh != null))
                                    {
                                        // Goods are matched on VatTuHangHoa1ID, and only the first
                                        // matching row, rows[0], is ever updated.
                                        DataRow[] rows = ctLoc.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vthh.ID));

                                        if (rows.Length == 0)
                                        {
                                            DataRow r = ctLoc.DanhSachKhoanMuc.DataTable.NewRow();
                                            r["VatTuHangHoa1ID"] = vthh.ID;
                                            // The unit price comes from the catalogue's GiaBia,
                                            // not from sheet column 4; the sheet price is only
                                            // kept in the leftover table.
                                            r["Value12"] = vthh.GiaBia;
                                            r["Value1"] = SoLuong;
                                            r["Value8"] = ChietKhau;

                                            // The free-text column is copied only for stores whose
                                            // name contains VALRAREL (case-insensitive); every other
                                            // store ignores column 6.
                                            if(_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                r["Text1"] = Text;

                                            ctLoc.DanhSachKhoanMuc.DataTable.Rows.Add(r);
                                        }
                                        else
                                        {
                                            // The three standard buttons are relabelled to
                                            // overwrite, accumulate and skip before the
                                            // Abort/Retry/Ignore dialog is shown.
                                            MessageBoxManager.Abort = "Ghi đè";
                                            MessageBoxManager.Retry = "Cộng dồn";
                                            MessageBoxManager.Ignore = "Bỏ qua";
                                            MessageBoxManager.Register();

                                            if (ghiDe == null && congDon == null && boQua == null)
                                            {
                                                DialogResult result;
                                                result = MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vthh.Ma),
                                                    "Tùy chọn",
                                                    MessageBoxButtons.AbortRetryIgnore);
                                                // Abort means overwrite and Retry means accumulate;
                                                // any other result, including Ignore, means skip.
                                                switch (result)
                                                {
                                                    case DialogResult.Abort:
                                                        ghiDe = true; congDon = false; boQua = false;
                                                        break;
                                                    case DialogResult.Retry:
                                                        ghiDe = false; congDon = true; boQua = false;
                                                        break;
                                                    default:
                                                        ghiDe = false; congDon = false; boQua = true;
                                                        break;
                                                }
                                            }

                                            // Overwrite replaces the quantity, the discount and,
                                            // for the matching store, the text, and refreshes the
                                            // price from the catalogue.
                                            if (ghiDe == true)
                                            {
                                                rows[0]["VatTuHangHoa1ID"] = vthh.ID;
                                                rows[0]["Value12"] = vthh.GiaBia;
                                                rows[0]["Value1"] = SoLuong;
                                                rows[0]["Value8"] = ChietKhau;

                                                if(_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    rows[0]["Text1"] = Text;
                                            }
                                            else if (congDon == true)
                                            {
                                                rows[0]["VatTuHangHoa1ID"] = vthh.ID;
                                                rows[0]["Value12"] = vthh.GiaBia;

                                                // Accumulate adds to the stored quantity only when
                                                // it is a decimal. For example, 3 on the invoice
                                                // plus 2 in the sheet gives 5; a DBNull or other
                                                // stored value is simply replaced by the sheet
                                                // quantity. The discount is still overwritten.
                                                if (rows[0]["Value1"] is decimal)
                                                    rows[0]["Value1"] = ((decimal)rows[0]["Value1"] + SoLuong);
                                                else
                                                    rows[0]["Value1"] = SoLuong;

                                                rows[0]["Value8"] = ChietKhau;

                                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    rows[0]["Text1"] = Text;
                                            }
                                            else
                                            {
                                                // Skip leaves the invoice row untouched and copies
                                                // the sheet row into the leftover table so it can be
                                                // exported.
                                                vantohop = true;
                                                DataRow r = dt.NewRow();

                                                if (maHang != "")
                                                {
                                                    r["Mã"] = maHang;
                                                    r["Số lượng"] = SoLuong;
                                                    r["Giá bán"] = GiaBan;
                                                    r["Chiết khấu"] = ChietKhau;
                                                    if(_Store.Ten.ToUpper().Contains("VALRAREL"))  
                                                        r["Text1"] = Text;
                                                    dt.Rows.Add(r);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The code is not in the catalogue, so the row goes to the
                                        // leftover table with the sheet's own price.
                                        if (maHang != "")
                                        {
                                            vantohop = true;
                                            DataRow r = dt.NewRow();
                                            r["Mã"] = maHang;
                                            r["Số lượng"] = SoLuong;
                                            r["Giá bán"] = GiaBan;
                                            r["Chiết khấu"] = ChietKhau;
                                            if(_Store.Ten.ToUpper().Contains("VALRAREL"))  
                                                r["Text1"] = Text;
                                            dt.Rows.Add(r);
                                        }
                                        if (maHang != "" && !hashtable.ContainsKey(maHang))
                                            hashtable.Add(maHang, null);
                                    }
                                    #endregion
                                }
                                catch (System.Data.SqlClient.SqlException exs)
                                {
                                    // Any exception in a row ends the whole loop and reaches the
                                    // outer catch; rows already added or changed stay in the item
                                    // table.
                                    throw new CustomException(CustomException.GetSqlExceptionMessage(exs));
                                }
                                catch (Exception ex)
                                {
                                    
                                    if (ex is CustomException)
                                        throw ex;
                                    throw new Exception(ex.Message);
                                }
                            }
                        }
                        // The workbook is closed without saving and then set to null, so the
                        // finally block does not close it a second time.
                        workbook.Close(false, path, true);
                        workbook = null;
                        // Runs once after the loop, so it sees every row that was added or
                        // changed.
                        FillTongCong();
                        FrmProgressBar.FinishShowProgress();
                        if (vantohop && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?",
                            "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Exports the leftover rows (skipped duplicates and unknown codes)
                            // with the columns built by PreparingTable.
                            ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", dt);
                        }
                    
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The finally block ends the progress display on the error path as well, since the
                // earlier call is skipped when an exception is thrown.
                FrmProgressBar.FinishShowProgress();
                try
                {
                    if (workbook != null)
                        workbook.Close(false, Type.Missing, Type.Missing);
                }
                catch (Exception) { }
                // Quits the Excel instance created for this import, whether the import succeeded
                // or failed.
                if (app != null)
                    app.Quit();
            }
        }
        private delegate void dlReloadDanhMuc();

        private void chkThanhToanQuaThe_CheckedChanged(object sender, EventArgs e)
        {
            // Card payment sets the amount handed over equal to the current total. This copies the
            // value once, so a later change to the total is not reflected until the box is toggled
            // again. Unchecking the box resets the amount to 0.
            if (chkThanhToanQuaThe.Checked)
            {
                txtSoTienKhachDua.EditValue = txtTongSoTien.EditValue;
                
            }
            else
            {
                txtSoTienKhachDua.EditValue = 0;
            }
            
        }

        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                // Holding Ctrl while clicking opens the loyal-customer list instead of the
                // new-customer form.
                if (Control.ModifierKeys == Keys.Control)
                {
                    FrmDanhMucKhachHangThanThiet frm = new FrmDanhMucKhachHangThanThiet();
                    frm.ShowDialog();
                    return;
                }

                FrmEditKhachHangThanThiet f = new FrmEditKhachHangThanThiet(null);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    DoiTuongNghiepVu item = f.DoiTuong as DoiTuongNghiepVu;
                    // The newly created customer becomes the selected customer, which also meets
                    // the requirement checked before an Excel import.
                    cmbDoiTuong.EditValue = item.ID; 
                }

            }
            catch (Exception ex)
            {
                // Errors here are only logged, not shown to the user.
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void cmbDoiTuong_EditValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Uses the same non-empty Guid test as the Excel import.
                if (cmbDoiTuong.EditValue == null || !(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                {
                    return;
                }
                DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByID((Guid)cmbDoiTuong.EditValue);
                if (dtnv != null)
                {
                    // Sales figures are fetched only for customers whose trimmed name is not
                    // "Khách lẻ". The format string separates the digits into groups of three with
                    // spaces.
                    if (dtnv.Ten.Trim() != "Khách lẻ")
                    {

                        decimal doanhSo = DanhMucDoiTuongNghiepVu.GetDoanhSoByID(dtnv.ID);
                        string strDoanhSo = string.Format("{0:### ### ### ### ###}", doanhSo);

                       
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
                // Creates a fresh voucher of the type whose code is "HangBanTraLai" and opens the
                // return form modeless, so this invoice form stays open.
                frm = new FrmEditHangBanTraLaiBanLe(Vouchers.ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai").ID));
                if (frm != null)
                {
                    frm.Show();
                    frm.BringToFront();
                    // Looks the new form up in OpenForms by name and focuses it; if it still lacks
                    // focus, this form is sent back and the return form brought forward again.
                    System.Windows.Forms.Application.OpenForms[frm.Name].Focus();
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
    }
}
