/*
 * Loads sale lines from an Excel workbook, opens a saved retail invoice for editing, resets the
 * form to a fresh invoice, and runs save-then-print. ReadFromExcel, Edit and Reset all work on the
 * line table of the first dependent voucher, _ChungTu.DanhSachChungTuPhuThuoc[0]. Reset creates
 * that table, binds it to customGridKhoanMuc and attaches the ColumnChanged, RowChanged and
 * RowDeleted handlers to it, and Edit attaches the same handlers. Edit checks an edit limit for
 * non-admin users before calling BoGhiSo and logging the edit. Every method rewraps errors the
 * same way: SqlException becomes CustomException via GetSqlExceptionMessage, CustomException is
 * rethrown, and any other exception becomes a plain Exception carrying only its message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using CustomControls;
using Lists;
using Vouchers;
using ListForms;
using BasicForms;
using CustomSecurity;


namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_WelleRen : FrmBase
    {
        /// <summary>
        /// Asks for an .xlsx or .xls file and reads the active sheet's used range through Excel
        /// interop, taking column 2 as item code, 3 as quantity, 4 as price and 5 as discount. Each
        /// row whose code matches the catalogue is appended to the dependent voucher's line table.
        /// The finally recomputes totals and closes the progress bar even when the dialog is
        /// cancelled or reading fails.
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {
                try
                {
                    OpenFileDialog open = new OpenFileDialog();
                    open.Filter = "Excel file|*.xlsx;*.xls";
                    if (open.ShowDialog() == DialogResult.OK)
                    {
                        FrmProgressBar.StartShowProgress();
                        String name = open.FileName;
                        Microsoft.Office.Interop.Excel.ApplicationClass appEx = new Microsoft.Office.Interop.Excel.ApplicationClass();
                        Microsoft.Office.Interop.Excel.Workbook WB = null;
                        try
                        {
                        // The workbook is opened read-only (third argument true), so the source
                        // file is not changed.
                        WB = appEx.Workbooks.Open(name, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                        Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)WB.ActiveSheet;
                        Microsoft.Office.Interop.Excel.Range range = sheet.UsedRange;
                        // A used range with fewer than four columns is skipped without any
                        // message. Cells below are indexed relative to the used range, so [1,1] is
                        // its top-left cell.
                        if (range.Columns.Count >= 4)
                        {
                            // Holds item codes that found no catalogue match, as keys only; the
                            // ContainsKey check keeps each code once.
                            Hashtable mavattu = new Hashtable();

                            // Row 1 is treated as a header. The message below reports i - 2, so a
                            // bad code at i = 5 is shown as row 3.
                            for (int i = 2; i <= range.Rows.Count; i++)
                            {
                                try
                                {
                                    // Each cell is read in its own try with an empty catch, so an
                                    // empty or unparsable cell keeps its default: "" for the code
                                    // and 0 for the numbers. For example, a blank quantity cell
                                    // has a null Value2, ToString throws, and soLuong stays 0.
                                    string maHang = "";
                                    decimal soLuong = 0;
                                    decimal gia = 0;
                                    decimal chietkhau = 0;
                                    VatTuHangHoa vatTuHangHoa = null;
                                    try
                                    {
                                        // The code is taken from Text, the cell's displayed text,
                                        // while the numeric columns use Value2, the underlying
                                        // value converted to a string and parsed with the current
                                        // culture.
                                        maHang = (range.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text.ToString().Trim();
                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                    try
                                    {
                                        soLuong = Convert.ToDecimal((range.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                    try
                                    {
                                        gia = decimal.Parse((range.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    try
                                    {
                                        chietkhau = decimal.Parse((range.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                    try
                                    {
                                        // A lookup that throws or finds nothing leaves
                                        // vatTuHangHoa null, which sends the code to the not-found
                                        // list below.
                                        vatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maHang);
                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                    //ma hang
                                    if (maHang == "" && soLuong != 0 && gia != 0)
                                    {
                                        // A row with a blank code but non-zero quantity and price
                                        // is reported and skipped. A blank row where quantity or
                                        // price is 0 falls through to the else branch and adds ""
                                        // to mavattu, which the summary filters out.
                                        MessageBox.Show(string.Format("Mã thuốc ở dòng số {0} không hợp lệ", i-2));
                                        continue;
                                    }

                                    //ton tai cac tham so
                                    if (maHang != "" && vatTuHangHoa != null)
                                    {
                                        // Quantity goes to Value1, price to Value4, discount to
                                        // Value8 and the catalogue's GiaBia to Value12; other
                                        // columns keep the table's defaults. Rows.Add raises
                                        // RowChanged, so any handler attached by Reset or Edit
                                        // runs once per imported row.
                                        DataRow newRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                        newRow["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                        newRow["Value1"] = soLuong;
                                        newRow["Value4"] = gia;
                                        newRow["Value8"] = chietkhau;
                                        newRow["Value12"] = vatTuHangHoa.GiaBia;
                                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                                    }
                                    else
                                    {
                                        if (!mavattu.ContainsKey(maHang))
                                            mavattu.Add(maHang, null);
                                    }
                                }
                                catch (SqlException exSql)
                                {
                                    // An exception here ends the whole import. Rows already added
                                    // stay in the table, and the outer finally blocks still close
                                    // Excel and recompute totals.
                                    throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
                                }
                                catch (Exception ex)
                                {
                                    if (ex is CustomException)
                                        throw ex;
                                    throw new Exception(ex.Message);
                                }
                            }

                            // Builds a list such as "A01; B02; " of unmatched codes, skipping the
                            // empty key.
                            string dsMaKhongCo = "";
                            foreach (object key in mavattu.Keys)
                                if (key.ToString() != "")
                                    dsMaKhongCo += key + "; ";
                            if (dsMaKhongCo != "")
                                MessageBox.Show(string.Format("Các mã thuốc sau không có trong danh mục: {0}", dsMaKhongCo));
                        }
                        }
                        finally
                        {
                        // WB is null if Open threw, so Close is guarded, and Quit runs in every
                        // case. Close(false, ...) discards any changes to the workbook.
                        if (WB != null)
                            WB.Close(false, name, true);
                        appEx.Quit();
                        }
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
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                // Runs even after a cancelled dialog or a failure, so the totals always reflect
                // the rows currently in the table.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Checks whether the current user may still edit this invoice, then calls BoGhiSo, logs
        /// the edit, attaches the line-table handlers and switches to Modifying. A user is exempt
        /// from the checks when named SupAdmin or when RoleList has "Admin" as a key or a value.
        /// Stores whose upper-cased name contains WELLEREN use a fixed evening cutoff; all other
        /// stores use Config.SoNgayDuocPhepSuaHoaDon.
        /// </summary>
        private void Edit()
        {
            try
            {
                try
                {
                    FillTongCong();
                    if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    {
                        if (User.CurUser.UserName != "SupAdmin"
                            && !User.CurUser.RoleList.ContainsKey("Admin")
                            && !User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            // Cutoff hour. At 21:30 the cutoff is midnight today, so only invoices
                            // dated today pass. At 22:10 the cutoff is 22:00 today, and an invoice
                            // date (time 00:00) is always earlier than that, so every invoice is
                            // locked until midnight.
                            int gioKhoa = 22;


                            DateTime ngayLapChungTu = Convert.ToDateTime(_ChungTu.Ngay.Date);
                            // This branch takes the time from CommonLib.GetSystemDateTime, while
                            // the day-count branches below use DateTime.Now.
                            DateTime currentSystemDateTime = CommonLib.GetSystemDateTime();
                            DateTime gioKhoaTrongNgayHienTai = DateTime.MinValue;
                            if (currentSystemDateTime.Hour >= gioKhoa)
                                gioKhoaTrongNgayHienTai = new DateTime(currentSystemDateTime.Year, currentSystemDateTime.Month, currentSystemDateTime.Day, gioKhoa, 0, 0);
                            else
                                gioKhoaTrongNgayHienTai = new DateTime(currentSystemDateTime.Year, currentSystemDateTime.Month, currentSystemDateTime.Day, 0, 0, 0);
                            if (ngayLapChungTu < gioKhoaTrongNgayHienTai)
                                throw new CustomException(string.Format("Sau 22h, các hóa đơn sẽ không sửa được. Liên hệ với quản lý để biết thêm thông tin.", Config.NgayKhoaSuaHĐThangTruoc), ExceptionType.GeneralUserError);
                        }
                    }
                    else
                    {
                        // With a limit of 3, an invoice dated the 10th gives the 13th after
                        // AddDays, so it can be edited through the 13th and is refused from the
                        // 14th.
                        if (GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon > 0)
                        {
                            if (CustomSecurity.User.CurUser.UserName != "SupAdmin"
                                && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin")
                                && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                            {
                                // Only the date parts are compared, so both sides of the comparison are
                                // whole days.
                                DateTime ngayLapChungTu = _ChungTu.Ngay.Date;
                                DateTime hientai = DateTime.Now.Date;
                                if (ngayLapChungTu.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon) < hientai)
                                    throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                            }
                        }
                        else if (GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon == 0)
                        {
                            // With a limit of 0, AddDays leaves the date unchanged, so non-admins
                            // can edit only invoices dated today. A negative setting matches
                            // neither branch, and no check is made.
                            if (CustomSecurity.User.CurUser.UserName != "SupAdmin"
                               && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin")
                               && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                            {
                                DateTime ngayLapChungTu = _ChungTu.Ngay.Date;
                                DateTime hientai = DateTime.Now.Date;
                                if (ngayLapChungTu.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon) < hientai)
                                    throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                            }
                        }
                    }


                    // Started only after the checks pass; FinishShowProgress in the finally still
                    // runs when a check throws before this point.
                    FrmProgressBar.StartShowProgress();

                    // BoGhiSo runs before the log entry, so if it throws, nothing is logged and
                    // the form stays in its current state.
                    _ChungTu.BoGhiSo();

                    // Because Ngay.Date is formatted, the time part of the logged text is always
                    // 00:00:00.
                    Lists.NhatKySuDung.Insert2DB("Sửa", _ChungTu.ChungTuID, Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So +
                        " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));

                    // The handlers are attached before SetEditState, so grid edits made in
                    // Modifying state reach them.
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
                        throw ex;
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }



        /// <summary>
        /// Replaces _ChungTu with a new HoaDonBanLe voucher holding one new PhieuXuatKho dependent
        /// voucher, binds its line table to the grid, and clears every input and total.
        /// changeSoPhieu decides whether txtSo gets a newly generated number or keeps its current
        /// text.
        /// </summary>
        private void Reset(bool changeSoPhieu)
        {
            try
            {
                SetReadOnlyThongTinPhieu(false);
                int numberRows = 0;
                if (customGridKhoanMuc.DataSource is DataTable) numberRows = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                //point focus

                DoiTuongNghiepVu khachLe = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                // The customer defaults to the one named "Khách lẻ"; if none exists, cmbDoiTuong
                // keeps its previous value.
                if (khachLe != null)
                {
                    cmbDoiTuong.EditValue = khachLe.ID;
                }

                cmbSoHoSokhamBenh.EditValue = null;

                FrmProgressBar.StartShowProgress();

                cmbMaHang.Focus();
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                Kho kho = null;
                // The dependent number is generated only when cmbKho holds a Guid; otherwise So
                // keeps whatever CreateNew gave it. With a warehouse coded K1 the prefix is
                // "K1/XL/". An unknown ID falls back to the PhieuNhapKho type with prefix "XL".
                if (cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    if (kho != null)
                        chungTu.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/", 7, true);
                    else
                        chungTu.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                }
                // The dependent voucher is added before LoadKhoanMuc and binding. The handlers are
                // attached through index [0], the same table that ReadFromExcel and Edit use.
                _ChungTu.DanhSachChungTuPhuThuoc.Add(chungTu);
                chungTu.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = chungTu.DanhSachKhoanMuc.DataTable;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += DataTable_ColumnChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += DataTable_RowDeleted;
                cmbMaHang.EditValue = null;


                if (changeSoPhieu)
                {
                    // Stores whose name contains QUAMEVIA get an empty invoice number instead of a
                    // generated one.
                    if (!_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    else
                    {
                        txtSo.Text = "";
                    }


                }
                // Totals are reset to the decimal 0m rather than null, so CheckTienThuaThieu's
                // type checks pass on a fresh invoice and, with both amounts at 0, it returns
                // true.
                dateNgay.EditValue = CommonLib.GetSystemDateTime();
                txtTongDauHang.EditValue = 0m;
                txtTongChietKhau.EditValue = 0m;
                txtTongGiaBia.EditValue = 0m;
                txtTongSoTien.EditValue = 0m;
                txtSoTienKhachDua.EditValue = 0m;
                txtSoTienTraLai.EditValue = 0m;

                //for store VIP
                SetDatasourceToCmbBenhNhan();
                cmbHoTenBenhNhan.EditValue = null;
                nmrTuoi.Text = "";
                txtDiaChi_SDT.Text = "";

                // gia tri hoa don ban le nguoi giam ho
                txtNguoiGiamHo.Text = "";

                //for store VIP
                txtChuanDoanBacSy.Text = "";
                txtGioiTinhBN.Text = "";
                txtHoTenBacSy.Text = "";
                txtDiaChiDienThoaiBacSy.Text = "";
                dateEditNgayKeDon.EditValue = null;

                //save the money user insert from numberinput
                try
                {
                    // Sends the zeroed totals and an empty DataTable to the static TranferData
                    // once for each open FrmEditHoaDonBanLe_ForShow. Any error here is swallowed
                    // so the reset still completes.
                    FormCollection fc = Application.OpenForms;
                    foreach (Form frm in fc)
                    {
                        if (frm is FrmEditHoaDonBanLe_ForShow)
                        {

                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object> { this.txtTongDauHang.EditValue, this.txtTongSoTien.EditValue, this.txtSoTienKhachDua.EditValue, this.txtSoTienTraLai.EditValue }
                                , new DataTable());

                        }
                    }
                }
                catch (Exception ex)
                {

                }



                // The state is set after all fields are filled, and focus is set again after the
                // progress bar closes.
                SetEditState(EditState.CreatingNew);
                FrmProgressBar.FinishShowProgress();
                cmbMaHang.Focus();
                cmbMaHang.Select();

            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Does nothing outside CreatingNew and Modifying, and prints only when Save returns true.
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
                    throw ex;
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// check so khach tra bang hoac lon hon so tien
        /// </summary>
        /// <returns></returns>
        protected bool CheckTienThuaThieu()
        {           
            // Returns true only when both boxes hold decimals and the amount paid is at least the
            // total. For example, 100000 paid against 95000 gives true, and a null in either box
            // gives false.
            try
            {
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
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
    }
}
