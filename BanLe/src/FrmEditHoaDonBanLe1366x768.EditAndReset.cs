/*
 * Drives an invoice form through its lifecycle: starting a blank invoice, unlocking a saved one
 * for editing, saving, printing and importing line items from a spreadsheet. Reset builds a new
 * document with one dependent stock document whose line table feeds the grid, while Edit reopens
 * the current document after date and role checks. SetEditState then switches the save, print and
 * image buttons. ProcessCmdKey maps function keys onto these actions. Most methods turn
 * SqlException into CustomException, rethrow CustomException, and rewrap anything else as a plain
 * Exception that keeps only the message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GeneralLibs;
using Lists;
using Vouchers;
using System.Collections;
using BasicForms;
using Microsoft.Office.Interop.Excel;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768 : FrmBase
    {
        #region methods
        /// <summary>
        /// Stores the new state and then applies the button and field rules for it. Buttons are set
        /// only for CreatingNew, Modifying and Saved, so any other state leaves them as they were.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                // Assigned before the base call, which is given the EditState property rather than
                // the argument.
                _EditState = editState;
                base.SetEditState(EditState);

                switch (editState)
                {
                    // New and modified invoices can be saved but not printed. Printing opens only
                    // once the state is Saved, and F12 also checks for that state.
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        btnPrint.Enabled = false;
                        // This read-only setting is not final, because the store-name check
                        // further down sets the same flag on every call.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        btnLuuAnh.Enabled = true;
                        btnXemAnh.Enabled = true;
                        break;
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        btnLuuAnh.Enabled = false;
                        btnXemAnh.Enabled = true;
                        btnPrint.Enabled = true;
                        break;
                }


                // Shown in every state.
                dateEditNgayKeDon.Visible = true;


                // Runs after the switch, so for every state the store name alone decides whether
                // the invoice date can be edited.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("FENVIZA"))
                {
                    dateNgay.Properties.ReadOnly = true;

                }
                else
                {
                    dateNgay.Properties.ReadOnly = false;
                }


                // Hides the save button for a store whose name contains this marker. ProcessCmdKey
                // also blocks F4 for that store.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
                {
                    btnSave.Visible = false;
                }
                else
                { btnSave.Visible = true; }



            }
            catch (SqlException ex)
            {
                // SQL errors become CustomException with the text from GetSqlExceptionMessage. A
                // CustomException passes through unchanged. Any other exception is rewrapped with
                // only its message, which drops its type and stack trace.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Called at the end of Reset, so the formats and read-only flags are applied again for
        /// every new invoice.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FormatTextEditNoDigit(txtTongDauHang, TextFormatType.Money);
                FormatTextEditNoDigit(txtSoTienKhachDua, TextFormatType.Money);
                FormatTextEditNoDigit(txtSoTienTraLai, TextFormatType.Money);
                FormatTextEditNoDigit(txtTongGiaBia, TextFormatType.Money);
                FormatTextEditNoDigit(txtTongSoTien, TextFormatType.Money);
                FormatTextEditNoDigit(txtTongChietKhau, TextFormatType.Money);
                // Formats numbers in the line grid that Reset binds to the dependent document's
                // line table.
                FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                txtTongDauHang.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                // All computed totals are read-only. The amount the customer hands over stays
                // editable, and the discount total is editable except for one store.
                if (DanhMucStore.CheckStoreName("EVDERA"))
                    txtTongChietKhau.Properties.ReadOnly = true;
                else
                    txtTongChietKhau.Properties.ReadOnly = false;
                // With add-row disabled, grid lines come from code, such as the spreadsheet
                // import, rather than from the grid's new-item row.
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;

            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returning true marks a key as handled. Keys without a case, and F3, which breaks instead
        /// of returning, reach the base handler. Errors are shown and logged, not thrown, and the
        /// base handler then runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // Reset(false) keeps the current number in txtSo. For one store the number is
                    // cleared first, so F2 leaves that field empty.
                    case Keys.F2:
                        if (_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                        {
                            txtSo.Text = "";
                        }

                        Reset(false);
                        return true;
                    case Keys.F3:


                        // F3 uses break, so after the focus moves the key also goes on to the base
                        // handler at the end.
                        cmbHoTenBenhNhan.Select();
                        cmbHoTenBenhNhan.Focus();
                        break;
                    case Keys.F4:

                        // Compares the whole uppercased store name with Equals, while SetEditState
                        // hides the button using Contains.
                        if (!DanhMucStore.CurrentStoreNameUpper().Equals("EVDERA"))
                            Save();
                        return true;
                    case Keys.F5:
                        // Stops the timer while the item list reloads and starts it again
                        // afterwards.
                        timer.Enabled = false;
                        FrmProgressBar.StartShowProgress("Đang cập nhật lại danh mục");
                        DoReloadDanhMucHangHoa();
                        FrmProgressBar.FinishShowProgress();
                        timer.Enabled = true;
                        timer.Start();
                        return true;
                    // Recalculates the totals before moving to the paid-amount field, so the field
                    // is compared against current totals.
                    case Keys.F6:
                        FillTongCong();
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    case Keys.F8:
                        SaveAndPrint();
                        return true;
                    case Keys.F12:
                        // Printing is allowed only for a saved invoice.
                        if (_EditState == EditState.Saved)
                        {
                            Print();
                        }
                        return true;
                    case Keys.Alt | Keys.K:
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;

                    case Keys.F7:
                        cmbMaHang.Focus();
                        return true;
                    // The import runs only for the combination of Ctrl, Alt, Shift and E.
                    case Keys.E | Keys.Alt | Keys.Control | Keys.Shift:
                        {
                            ReadFromExcel();
                            return true;

                        }
                    case Keys.F11:
                        TruSoLuongBangPhimTat();
                        return true;


                    // Unhandled keys go to the base form's handling.
                    default: return base.ProcessCmdKey(ref msg, keyData);



                }
            }
            catch (Exception ex)
            {
                // Shown and logged here because this method is the end of the key-handling path.
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            // Reached after an exception or after F3's break.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Imports line items from the active sheet of a chosen workbook into the dependent
        /// document's line table. Row 1 is skipped, column 2 holds the item code, and columns 3, 4
        /// and 5 hold quantity, discount rate and VAT rate. The totals are refreshed in the finally
        /// block even when the dialog is cancelled or reading fails.
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {
                // The filter limits the dialog to .xlsx and .xls files.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Excel file|*.xlsx;*.xls";
                if (ofd.ShowDialog() == DialogResult.OK)
                {

                    FrmProgressBar.StartShowProgress();
                    string file = ofd.FileName;
                    // Starts an Excel instance through COM interop. The inner finally closes the
                    // workbook and quits this instance.
                    ApplicationClass excel = new ApplicationClass();
                    Workbook excelBook = null;
                    try
                    {
                    // The third argument opens the workbook read-only.
                    excelBook = excel.Workbooks.Open(file, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Worksheet _excelSheet1 = (Worksheet)excelBook.ActiveSheet;
                    Range _excelRange1 = _excelSheet1.UsedRange;
                    // Sheets with fewer than four used columns are skipped without any message.
                    if (_excelRange1.Columns.Count >= 4)
                    {
                        Hashtable hashtable = new Hashtable();
                        // Starts at row 2, so the first used row is treated as a header.
                        for (int i = 2; i <= _excelRange1.Rows.Count; i++)
                        {
                            try
                            {
                                // Each value starts at a default, and its own try block swallows
                                // read or parse errors. A bad cell therefore leaves "" or 0
                                // instead of stopping the row.
                                string maMatHang = "";
                                decimal soLuong = 0;
                                decimal tyLeCK = 0;
                                decimal tyLeThueGTGT = 0;
                                try
                                {
                                    maMatHang = Convert.ToString((_excelRange1.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text).Trim();
                                }
                                catch (Exception excepTion) { }
                                try
                                {
                                    // Reads quantity from Value2, the raw cell value, while the
                                    // code comes from Text, the displayed string.
                                    soLuong = Convert.ToDecimal((_excelRange1.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                                }
                                catch (Exception excepTion) { }
                                try
                                {
                                    tyLeCK = decimal.Parse((_excelRange1.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                                }
                                catch (Exception excepTion) { }
                                try
                                {
                                    // Column 5 is read even though only four columns are required.
                                    // If it is missing or not a number, the VAT rate stays 0.
                                    tyLeThueGTGT = decimal.Parse((_excelRange1.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                                }
                                catch (Exception excepTion) { }
                                VatTuHangHoa vatTuHangHoa = null;
                                try
                                {
                                    // A failed lookup is ignored, so vatTuHangHoa stays null and
                                    // the code is reported as not found.
                                    vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maMatHang);
                                }
                                catch (Exception ex)
                                {
                                }
                                // An empty code is reported only when both the quantity and the
                                // discount are nonzero. With quantity 2 and discount 0 the empty
                                // code is collected silently instead.
                                if (maMatHang == "" && soLuong != 0 && tyLeCK != 0)
                                {
                                    MessageBox.Show(String.Format("Mã thuốc ở dòng số {0} không hợp lệ", (i + -2)));
                                }
                                else
                                {
                                    // A row is added only for a nonempty code that resolves to an
                                    // item. Anything else is collected for the summary message.
                                    if (maMatHang != "" && vatTuHangHoa is VatTuHangHoa)
                                    {
                                        // Row 0 of the dependent list is treated as the stock
                                        // document whose table Reset binds to the grid.
                                        DataRow dataRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                        dataRow["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                        dataRow["Value1"] = soLuong;//số lượng
                                        dataRow["Value4"] = tyLeCK;
                                        dataRow["Value8"] = tyLeThueGTGT;
                                        // The list price always comes from the item catalogue, not
                                        // from the sheet.
                                        dataRow["Value12"] = vatTuHangHoa.GiaBia;
                                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(dataRow);
                                    }
                                    else
                                    {
                                        // Unmatched codes are only collected once each and are
                                        // reported after the last row.
                                        if (!hashtable.ContainsKey(maMatHang))
                                            hashtable.Add(maMatHang, null);
                                    }
                                }
                            }
                            catch (SqlException sqlEx)
                            {
                                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException)
                                    throw;
                                else
                                    throw new Exception(ex.Message);
                            }
                        }
                        // Joins the unmatched codes with ", ". The empty-code key is skipped, so
                        // blank rows never show up in the message.
                        string _maKhongCo = "";
                        foreach (object key in hashtable.Keys)
                            if (Convert.ToString(key) != "")
                                _maKhongCo += (_maKhongCo == "" ? "" : ", ") + Convert.ToString(key);
                        if (_maKhongCo != "")
                            MessageBox.Show(String.Format("Không tìm thấy mã thuốc: {0}", _maKhongCo));
                    }
                    }
                    finally
                    {
                    // Opened read-only and closed without saving; Quit ends the Excel process
                    // started for the import, also when reading fails.
                    if (excelBook != null)
                        excelBook.Close(false, file, true);
                    excel.Quit();
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on every path, including a cancelled dialog, so the totals match the grid
                // after any partial import.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Reopens a saved invoice for editing after an age check, which users with the special
        /// name or an Admin role skip. It then calls BoGhiSo, writes a log entry, attaches the
        /// line-table handlers and switches to Modifying.
        /// </summary>
        private void Edit()
        {
            try
            {
                // The totals are recalculated before the checks.
                FillTongCong();
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    // Someone counts as an admin by the special user name or by "Admin" appearing
                    // as either a key or a value in RoleList.
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Cutoff hour. From 22:00 the cutoff moves from today's midnight to today
                        // at 22:00.
                        int _soDacBiet = 22;
                        DateTime _compareDay = Convert.ToDateTime(_ChungTu.Ngay.Date);
                        DateTime _curentDayTime = CommonLib.GetSystemDateTime();
                        DateTime _Day = DateTime.MinValue;
                        if (_curentDayTime.Hour >= _soDacBiet)
                            _Day = new DateTime(_curentDayTime.Year, _curentDayTime.Month, _curentDayTime.Day, _soDacBiet, 0, 0);
                        else
                            _Day = new DateTime(_curentDayTime.Year, _curentDayTime.Month, _curentDayTime.Day, 0, 0, 0);

                        // The invoice date is taken at midnight. At 23:00 on day D the cutoff is D
                        // 22:00, so even an invoice from D is blocked. At 10:00 on D only invoices
                        // from D-1 or earlier are blocked.
                        if (_compareDay < _Day)
                        {
                            throw new CustomException(String.Format("Sau 22h, các hóa đơn sẽ không sửa được. Liên hệ với quản lý để biết thêm thông tin.", Config.NgayKhoaSuaHĐThangTruoc), ExceptionType.GeneralUserError);
                        }
                    }
                }
                else
                {
                    // A positive limit N allows editing while the invoice date plus N days is not
                    // before today. With N = 3, an invoice from the 1st can be edited on the 4th
                    // but not on the 5th.
                    if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                    {
                        if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            // Only the date parts are compared.
                            DateTime a = _ChungTu.Ngay.Date;
                            DateTime b = DateTime.Now.Date;
                            if (a.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < b)
                                throw new CustomException(String.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }

                    else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                    {
                        if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            // With a limit of 0 the test is simply whether the invoice date is
                            // before today, so only same-day invoices can be edited. A negative
                            // limit skips the check entirely.
                            DateTime a = _ChungTu.Ngay.Date;
                            DateTime b = DateTime.Now.Date;
                            if (a.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < b)
                                throw new CustomException(String.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }
                }
                // The finally block hides the progress bar even when a check above throws before
                // this line.
                FrmProgressBar.StartShowProgress();
                _ChungTu.BoGhiSo();
                // The log text ends with the date at midnight, because the time is dropped before
                // formatting.
                NhatKySuDung.Insert2DB("Sửa", _ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                // The handlers are attached again so that line-table changes reach the form while
                // it is being modified.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += DataTable_ColumnChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += DataTable_RowDeleted;
                cmbMaHang.EditValue = null;
                SetEditState(EditState.Modifying);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // Runs whether Edit succeeds or throws.
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Starts a blank invoice. It builds a new document and a dependent stock document, binds
        /// that document's line table to the grid, clears the customer, patient and doctor fields,
        /// and sets the totals to zero. A new number is generated only when changeSoPhieu is true.
        /// </summary>
        private void Reset(bool changeSoPhieu)
        {
            try
            {
                SetReadOnlyThongTinPhieu(false);
                int _rows = 0;
                if (this.customGridKhoanMuc.DataSource is System.Data.DataTable)
                    _rows = (customGridKhoanMuc.DataSource as System.Data.DataTable).Rows.Count;
                // The customer defaults to the entry found by that name, and is left unchanged if
                // no such entry exists.
                DoiTuongNghiepVu _doiTuong = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (_doiTuong != null)
                {
                    cmbDoiTuong.EditValue = _doiTuong.ID;
                }
                cmbSoHoSokhamBenh.EditValue = null;
                FrmProgressBar.StartShowProgress();
                cmbMaHang.Focus();
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                // The dependent document gets a number only when a warehouse is selected. That
                // number is the warehouse code plus "/XL/" with 7 digits, and if the selected ID
                // is not found, a number from another type's settings with prefix "XL" is used
                // instead.
                ChungTu _phieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                Kho _khoDangChon = null;
                if (cmbKho.EditValue is Guid)
                {
                    _khoDangChon = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    if (_khoDangChon != null)
                        _phieuXuatKho.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, _khoDangChon.Ma + "/XL/", 7, true);
                    else
                        _phieuXuatKho.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                }

                // Added to the dependent list, and the handlers below reach it through index 0.
                _ChungTu.DanhSachChungTuPhuThuoc.Add(_phieuXuatKho);
                _phieuXuatKho.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _phieuXuatKho.DanhSachKhoanMuc.DataTable;
                // Same handler set as Edit attaches.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += DataTable_ColumnChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += DataTable_RowDeleted;

                cmbMaHang.EditValue = null;
                // F2 passes false, so the shown number is kept. One store always gets an empty
                // number instead of a generated one.
                if (changeSoPhieu)
                {
                    if (!_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    else
                    {
                        txtSo.Text = "";
                    }
                }

                // The date comes from CommonLib.GetSystemDateTime.
                dateNgay.EditValue = CommonLib.GetSystemDateTime();
                // Typed as decimal, because CheckTienThuaThieu only compares values that are boxed
                // decimals.
                txtTongDauHang.EditValue = 0m;
                txtTongChietKhau.EditValue = 0m;
                txtTongGiaBia.EditValue = 0m;
                txtTongSoTien.EditValue = 0m;
                txtSoTienKhachDua.EditValue = 0m;
                txtSoTienTraLai.EditValue = 0m;
                SetDatasourceToCmbBenhNhan();
                cmbHoTenBenhNhan.EditValue = null;
                nmrTuoi.Text = "";
                txtDiaChi_SDT.Text = "";
                txtNguoiGiamHo.Text = "";
                txtChuanDoanBacSy.Text = "";
                txtGioiTinhBN.Text = "";
                txtHoTenBacSy.Text = "";
                txtDiaChiDienThoaiBacSy.Text = "";
                dateEditNgayKeDon.EditValue = null;

                // Pushes the zeroed totals and an empty table to every open
                // FrmEditHoaDonBanLe_ForShow. Any error is ignored so that Reset still completes.
                try
                {
                    FormCollection fc = System.Windows.Forms.Application.OpenForms;
                    foreach (Form frm in fc)
                    {
                        if (frm is FrmEditHoaDonBanLe_ForShow)
                        {
                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<Object>() { txtTongDauHang.EditValue, txtTongSoTien.EditValue, txtSoTienKhachDua.EditValue, txtSoTienTraLai.EditValue }, new System.Data.DataTable());
                        }
                    }
                }
                catch (Exception ex)
                { }
                // Sets button states for a new invoice, and SetNumberDisplayFormat then applies
                // the formats and read-only flags again.
                SetEditState(EditState.CreatingNew);
                FrmProgressBar.FinishShowProgress();
                cmbMaHang.Focus();
                cmbMaHang.Select();
                SetNumberDisplayFormat();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Does nothing in any state other than CreatingNew or Modifying. It prints only when Save
        /// returns true.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (Save())
                        Print();
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returns true only when both the paid amount and the total are boxed decimals and the
        /// paid amount is at least the total. For example, a total of 150000 with 200000 paid gives
        /// true, and with 100000 paid gives false.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                // A null value or any non-decimal value, such as an int, yields false without
                // comparing.
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)txtSoTienKhachDua.EditValue >= (decimal)txtTongSoTien.EditValue)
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
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
