/*
 * Runs a retail sales invoice screen: hotkeys, number formatting, importing item rows from an
 * Excel sheet, opening a saved invoice for editing, clearing the form for a new invoice, saving
 * and printing, and checking the cash received. The methods share the current document _ChungTu,
 * the item DataTable of its first dependent document, and the _EditState flag. Reset builds a new
 * invoice with one dependent stock document, binds that document's item table to the grid,
 * attaches the table's change handlers and sets the state to CreatingNew. Edit runs date and role
 * checks, unposts the invoice, attaches the same handlers and sets the state to Modifying.
 * ProcessCmdKey routes function keys to these methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BasicForms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GeneralLibs;
using Lists;
using Vouchers;
using KhuyenMai;
using System.Collections;
using CustomSecurity;
using Oracle.DataAccess.Client;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Linq;
using DevExpress.XtraGrid.Views.Layout.Events;
using ListForms;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThue : FrmBase
    {
        /// <summary>
        /// Formats the total boxes and the grid's numbers as money with no decimal digits, and
        /// locks the boxes whose values are computed. Reset calls it as its last step, so these
        /// settings are applied again for every new invoice.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEditNoDigit(this.txtTongDauHang, TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(this.txtSoTienKhachDua, TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(this.txtSoTienTraLai, TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(this.txtTongGiaBia, TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(this.txtTongSoTien, TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(this.txtTongChietKhau, TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(this.txtTienGiam, TextFormatType.Money);
                FrmBase.FormatNumberInGridView(this.customGridKhoanMuc.gridViewKhoanMuc);
                this.txtTongDauHang.Properties.ReadOnly = true;
                this.txtTongGiaBia.Properties.ReadOnly = true;
                this.txtTongSoTien.Properties.ReadOnly = true;
                this.txtSoTienTraLai.Properties.ReadOnly = true;
                this.txtTienGiam.Properties.ReadOnly = true;
                // The discount total stays editable unless DanhMucStore.CheckStoreName reports the
                // named store; for that store the discount cannot be typed in.
                if (DanhMucStore.CheckStoreName("TOTTOT"))
                    this.txtTongChietKhau.Properties.ReadOnly = true;
                else
                    this.txtTongChietKhau.Properties.ReadOnly = false;
                // The grid's blank new-item row is turned off, so rows are added by code, such as
                // the Excel import, rather than by typing into an empty row.
                this.customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            }
            catch (SqlException ex)
            {
                // SQL errors become a CustomException whose message comes from the SqlException.
                // Every method here except ProcessCmdKey wraps errors in this same way.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex1)
            {
                // A CustomException passes through unchanged and keeps its ExceptionType. Any
                // other exception is replaced by a plain Exception that carries only its message,
                // so callers see the text but not the original type.
                if (ex1 is CustomException)
                    throw ex1;
                else
                    throw new System.Exception(ex1.Message);
            }
        }

        /// <summary>
        /// Handled keys return true, which stops the key from reaching the focused control. Other
        /// keys go to the base class. If a handler throws, the error is shown and logged, and the
        /// same key is then passed to the base class at the end of the method.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // F2 starts a new invoice. The store name is upper-cased and compared exactly.
                    // For the named store, Reset(false) keeps the invoice number already in txtSo;
                    // for every other store a new number is generated.
                    case Keys.F2:
                        if (!DanhMucStore.CurrentStoreNameUpper().Equals("TOTTOT"))
                            this.Reset(true);
                        else
                            this.Reset(false);
                        return true;
                    case Keys.F3:
                        Delete();
                        return true;
                    // F4 saves the invoice, except at the named store. There the key is still
                    // consumed but does nothing.
                    case Keys.F4:
                        if (!DanhMucStore.CurrentStoreNameUpper().Equals("TOTTOT"))
                            Save();
                        return true;
                    case Keys.F5:
                        // The timer is disabled while the product catalogue reloads, then
                        // re-enabled and started again once the reload returns.
                        this.timer.Enabled = false;
                        FrmProgressBar.StartShowProgress("Đang cập nhật lại danh mục");
                        base.DoReloadDanhMucHangHoa(); FrmProgressBar.FinishShowProgress();
                        this.timer.Enabled = true;
                        this.timer.Start();
                        return true;
                    case Keys.F6:
                        // Totals are recomputed first. The cash-received text is then selected, so
                        // typed digits replace the old amount.
                        FillTongCong();
                        this.txtSoTienKhachDua.SelectAll();
                        ((Control)this.txtSoTienKhachDua).Focus();
                        return true;
                    case Keys.F8:
                        SaveAndPrint();
                        return true;
                    case Keys.F12:
                        // Printing needs an invoice that is being modified or was just saved. A
                        // new invoice that has not been saved yet is not printed.
                        if (_EditState == EditState.Modifying || _EditState == EditState.Saved)
                        {
                            Print();
                        }
                        return true;
                    case Keys.F11:
                        if (!DanhMucStore.CurrentStoreNameUpper().Equals("TOTTOT"))
                        {
                            // The row-total window opens without blocking (Show, not ShowDialog),
                            // so the invoice form stays usable behind it.
                            FrmRowTotal frm = new FrmRowTotal();
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.Show();
                        }
                        return true;
                    case Keys.Alt | Keys.K:
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    case Keys.F7:
                        cmbMaHang.Focus();
                        return true;
                    case Keys.Alt | Keys.Control | Keys.Shift | Keys.E:
                        //Import from excel
                        ReadFromExcel();
                        return true;
                    // Keys not listed here keep their normal behaviour.
                    default: return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
            // Reached only after a handler has thrown.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Imports item rows from the active sheet of a workbook the user picks. Row 1 is skipped.
        /// Each later row gives a product code (column 2), an import price (column 3), a sale price
        /// (column 4) and a quantity (column 5). Matched rows are appended to the grid's item
        /// table, and codes not found in the catalogue are listed at the end.
        /// </summary>
        private void ReadFromExcel()
        {
            Microsoft.Office.Interop.Excel.ApplicationClass excelIns = null;
            try
            {
                System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Excel file|*.xlsx;*.xls";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string file = dlg.FileName;
                    excelIns = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // The third argument, true, opens the workbook read-only. Together with
                    // Close(false) below, this leaves the file on disk unchanged.
                    Microsoft.Office.Interop.Excel.Workbook wb = excelIns.Workbooks.Open(file, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.ActiveSheet;

                    // Cells are indexed from the top-left corner of UsedRange, not from A1. If the
                    // sheet's data starts lower or further right, column 2 here is not sheet
                    // column B.
                    Microsoft.Office.Interop.Excel.Range xlRange = ws.UsedRange;
                    if (xlRange.Columns.Count >= 4)
                    {
                        // Unmatched codes are stored as keys with null values, so a code that
                        // repeats on many rows is reported once.
                        Hashtable ht = new Hashtable();
                        // The bound is inclusive. For example, a used range of 10 rows reads rows
                        // 2 through 10.
                        for (int rowNum = 2; rowNum <= xlRange.Rows.Count; rowNum++)
                        {
                            try
                            {

                                string ma = "";
                                decimal pNhap = new decimal(0);
                                decimal pXuat = new decimal(0);
                                decimal soLuong = new decimal(0);

                                VatTuHangHoa data = null;

                                // Each cell is read in its own try block, so an unreadable cell
                                // leaves its default: an empty code or zero. The code uses the
                                // displayed Text, while the numbers use the raw Value2. For a
                                // blank cell, Value2 is null, ToString throws, and the value stays
                                // 0.
                                try { ma = ((xlRange.Cells[rowNum, 2] as Microsoft.Office.Interop.Excel.Range).Text).ToString().Trim(); }
                                catch (Exception ex) { }

                                // The number text is parsed with the current culture's separators,
                                // by both Convert.ToDecimal and decimal.Parse.
                                try { pNhap = Convert.ToDecimal(((xlRange.Cells[rowNum, 3] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim()); }
                                catch (Exception ex) { }

                                try { pXuat = decimal.Parse(((xlRange.Cells[rowNum, 4] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim()); } catch (Exception ex) { }

                                try { soLuong = decimal.Parse(((xlRange.Cells[rowNum, 5] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim()); } catch (Exception ex) { }
                                // If the lookup fails or finds nothing, data stays null and the
                                // row is treated as an unknown code.
                                try { data = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma); } catch (Exception ex) { }

                                // A row with no code but with both prices non-zero is reported and
                                // skipped. The row number shown is rowNum minus 2, so sheet row 5
                                // appears as 3.
                                if (ma == "" && pNhap != new decimal(0) && pXuat != new decimal(0))
                                {
                                    MessageBox.Show(string.Format("Mã thuốc ở dòng số {0} không hợp lệ", rowNum - 2));
                                    continue;
                                }
                                // Only codes found in the product list become item rows. Unknown
                                // codes, and empty codes, are collected once each in ht; the
                                // non-empty ones are reported after the last row.
                                if (ma != "" && data != null)
                                {
                                    // Adding the row to this table also fires the RowChanged
                                    // handler that Reset and Edit attach to it. Column 3 goes to
                                    // Value1, column 4 to Value4 and column 5 to Value8, and
                                    // Value12 takes the catalogue's GiaBia.
                                    DataRow dr = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                    dr["VatTuHangHoa1ID"] = data.ID;
                                    dr["Value1"] = pNhap;
                                    dr["Value4"] = pXuat;
                                    dr["Value8"] = soLuong;
                                    dr["Value12"] = data.GiaBia;
                                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(dr);
                                }
                                else
                                {
                                    // Rows with an empty code and a zero price also land here
                                    // under the key "". That key is filtered out when the message
                                    // is built.
                                    if (!ht.ContainsKey(ma))
                                        ht.Add(ma, null);
                                }
                            }
                            catch (SqlException ex)
                            {
                                // Any error while adding a row stops the whole loop. Rows added
                                // before that point stay in the table.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex1)
                            {
                                if (ex1 is CustomException)
                                    throw ex1;
                                else
                                    throw new System.Exception(ex1.Message);
                            }
                        }
                        // Joins the non-empty codes with ", ". For example, keys "A1" and "B2"
                        // give "A1, B2". The order follows the Hashtable, not the sheet.
                        string maKhongCo = "";
                        foreach (object key in ht.Keys)
                            if (Convert.ToString(key) != "")
                                maKhongCo += (maKhongCo == "" ? "" : ", ") + Convert.ToString(key);
                        if (maKhongCo != "")
                            MessageBox.Show(String.Format("Không tìm thấy mã thuốc: {0}", maKhongCo));
                    }
                    // Closes without saving. This line is reached only if no exception was thrown.
                    wb.Close(false, file, true);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex1)
            {
                if (ex1 is CustomException)
                    throw ex1;
                else
                    throw new System.Exception(ex1.Message);
            }
            finally
            {
                // Totals are recomputed even when the import fails part way, so the rows added
                // before the failure are reflected in the totals. Excel is quit on every path,
                // which also closes the workbook.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
                // excelIns is still null if the dialog was cancelled or Excel could not be
                // created; in that case Quit is skipped.
                if (excelIns != null) excelIns.Quit();
            }
        }
        /// <summary>
        /// Opens the loaded invoice for modification. Totals are refreshed first, and then the date
        /// and role checks run; a failed check throws before the invoice is unposted or anything
        /// else changes. A user passes every check if the user name is the listed super-user or if
        /// "Admin" appears as a key or a value in the role list.
        /// </summary>
        private void Edit()
        {
            try
            {
                this.FillTongCong();
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        int gio = 22;
                        DateTime ngayhd = Convert.ToDateTime(_ChungTu.Ngay.Date);
                        // The current time comes from CommonLib.GetSystemDateTime, while the other
                        // branch uses the local clock through DateTime.Now.
                        DateTime ngayhientai = CommonLib.GetSystemDateTime();
                        DateTime ngayPhepSua = DateTime.MinValue;
                        if (ngayhientai.Hour >= gio)
                            ngayPhepSua = new DateTime(ngayhientai.Year, ngayhientai.Month, ngayhientai.Day, gio, 0, 0);
                        else
                            ngayPhepSua = new DateTime(ngayhientai.Year, ngayhientai.Month, ngayhientai.Day, 0, 0, 0);
                        // Both sides are compared as full timestamps: the cut-off is midnight
                        // today, or 22:00 today once the clock has passed 22:00. Example: at 21:30
                        // an invoice dated today at 00:00 equals the midnight cut-off and is
                        // accepted, while after 22:00 every invoice before 22:00 today is refused.
                        // The message has no placeholder, so the argument passed to Format is not
                        // shown.
                        if (ngayhd < ngayPhepSua)
                            throw new CustomException(string.Format("Sau 22h, các hóa đơn sẽ không sửa được. Liên hệ với quản lý để biết thêm thông tin.", Config.NgayKhoaSuaHĐThangTruoc), ExceptionType.GeneralUserError);
                    }
                }
                else
                {
                    // A positive limit allows that many days after the invoice date, and zero
                    // allows only the same day. A negative limit matches neither branch, so no
                    // date check runs at all.
                    if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                    {
                        if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            DateTime dateOfHD = _ChungTu.Ngay.Date;
                            DateTime dateOfNow = DateTime.Now.Date;
                            // Only the date parts are compared, so the time of day is ignored.
                            // Example: with a limit of 2 days, an invoice from the 10th can be
                            // edited through the 12th and is refused from the 13th on.
                            if (dateOfHD.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < dateOfNow)
                                throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }
                    else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                    {
                        if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            DateTime dateOfHD = _ChungTu.Ngay.Date;
                            DateTime dateOfNow = DateTime.Now.Date;
                            // With a zero-day limit only an invoice dated today or later passes;
                            // an earlier one is refused for non-admin users.
                            if (dateOfHD.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < dateOfNow)
                                throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }
                }


                FrmProgressBar.StartShowProgress();
                // The invoice is unposted before the log entry and the state change. If this
                // throws, the state stays as it was, and the finally block still closes the
                // progress bar.
                _ChungTu.BoGhiSo();
                // Because Ngay.Date is used, the time part of the logged date is always 00:00:00.
                NhatKySuDung.Insert2DB("Sửa", _ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                // Edits, row changes and deletions in the item table are wired to this form's
                // handlers while the invoice is being modified.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(this.DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(this.DataTable_RowDeleted);
                this.cmbMaHang.EditValue = null;

                this.SetEditState(EditState.Modifying);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex1)
            {
                if (ex1 is CustomException)
                    throw ex1;
                else
                    throw new System.Exception(ex1.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Replaces the current document with a new retail invoice and one new dependent stock
        /// document, binds that document's items to the grid, and clears the customer fields and
        /// the totals. When changeSoPhieu is false, txtSo keeps whatever number it already shows.
        /// </summary>
        private void Reset(bool changeSoPhieu)
        {
            try
            {
                int SoDanhMucDangChon = 0;
                if (this.customGridKhoanMuc.DataSource is DataTable)
                {
                    SoDanhMucDangChon = (this.customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                }
                // The walk-in customer is found by name. If no customer has that name, cmbDoiTuong
                // keeps its previous value.
                DoiTuongNghiepVu doituong = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (doituong != null)
                {
                    this.cmbDoiTuong.EditValue = doituong.ID;
                }
                this.cmbTenKH.EditValue = null;
                this.txtSDT.Text = "";
                FrmProgressBar.StartShowProgress();
                this.cmbMaHang.Focus();
                this._ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                this._ChungTu.LoadDanhSachChungTuPhuThuoc();
                ChungTu phieuNhap = this._ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                Kho kho = null;
                // With a warehouse chosen, the dependent number is generated with the warehouse
                // code plus "/XL/" as its prefix. If the ID matches no warehouse, the "XL" prefix
                // and another document type's ID are used. If cmbKho holds no Guid, the number
                // stays as CreateNew left it.
                if (cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    if (kho != null)
                        phieuNhap.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/", 7, true);
                    else
                        phieuNhap.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                }
                this._ChungTu.DanhSachChungTuPhuThuoc.Add(phieuNhap);
                phieuNhap.LoadKhoanMuc();
                // The grid shows the dependent document's item table. The Excel import and Edit
                // reach their table through DanhSachChungTuPhuThuoc[0].
                this.customGridKhoanMuc.DataSource = phieuNhap.DanhSachKhoanMuc.DataTable;
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.DataTable_ColumnChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(this.DataTable_RowChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(this.DataTable_RowDeleted);
                this.cmbMaHang.EditValue = null;

                if (changeSoPhieu)
                {
                    // Stores whose name contains "QUAMEVIA" get an empty invoice number.
                    if (!_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                        this.txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    else
                    {
                        this.txtSo.Text = "";
                    }

                }
                // The invoice date comes from the same system time source that Edit uses for its
                // cut-off.
                this.dateNgay.EditValue = GeneralLibs.CommonLib.GetSystemDateTime();
                this.txtTongDauHang.EditValue = new decimal(0);
                this.txtTongChietKhau.EditValue = new decimal(0);
                this.txtTongGiaBia.EditValue = new decimal(0);
                this.txtTongSoTien.EditValue = new decimal(0);
                this.txtSoTienKhachDua.EditValue = new decimal(0);
                this.txtSoTienTraLai.EditValue = new decimal(0);


                #region FrmEditHoaDonBanLe_ForShow
                // For each open FrmEditHoaDonBanLe_ForShow, sends the four zeroed totals and an
                // empty table. Any error here is ignored, so the reset still finishes.
                try
                {
                    //Mở và truyền dữ liệu
                    FormCollection fc = Application.OpenForms;
                    foreach (Form frm in fc)
                    {
                        if (frm is FrmEditHoaDonBanLe_ForShow)
                        {
                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object>() { 
                            this.txtTongDauHang.EditValue,
                            this.txtTongSoTien.EditValue,
                            this.txtSoTienKhachDua.EditValue,
                            this.txtSoTienTraLai.EditValue
                        }, new System.Data.DataTable());
                        }
                    }
                }
                catch (Exception ex)
                {
                    //nuốt lỗi, thường thì nó sẽ báo là lỗi tham chiếu đối tượng
                }
                #endregion
                // The state is set after the new document, the grid binding and the zeroed totals
                // are in place.
                this.SetEditState(EditState.CreatingNew);

                FrmProgressBar.FinishShowProgress();
                this.cmbTimKiem.EditValue = null;
                // Clears the buyer's company details: name, tax code, address, account number,
                // bank and email.
                this.txtCty.EditValue = "";
                this.txtMST.EditValue = "";
                this.txtDiaChi.EditValue = "";
                this.txtSTK.EditValue = "";
                this.txtNganHang.EditValue = "";
                this.txtEmail.EditValue = "";
                this.cmbMaHang.Focus();
                this.cmbMaHang.Select();
                this.SetNumberDisplayFormat();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex1)
            {
                if (ex1 is CustomException)
                    throw ex1;
                else
                    throw new System.Exception(ex1.Message);
            }
        }
        /// <summary>
        /// Does nothing unless the invoice is new or being modified, and prints only when Save
        /// returns true. Unlike F4, the F8 key that calls this is not restricted by store name.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying)
                {
                    if (Save())
                        Print();
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex1)
            {
                if (ex1 is CustomException)
                    throw ex1;
                else
                    throw new System.Exception(ex1.Message);
            }
        }
        /// <summary>
        /// Returns true when the cash received is at least the total. Both EditValues must be boxed
        /// decimals; a null or any other type gives false. For example, 500000 received against
        /// 480000 gives true, an equal amount gives true, and 400000 gives false.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                if (this.txtSoTienKhachDua.EditValue is decimal && this.txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)this.txtSoTienKhachDua.EditValue >= (decimal)this.txtTongSoTien.EditValue)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex1)
            {
                if (ex1 is CustomException)
                    throw ex1;
                else
                    throw new System.Exception(ex1.Message);
            }
        }
    }
}
