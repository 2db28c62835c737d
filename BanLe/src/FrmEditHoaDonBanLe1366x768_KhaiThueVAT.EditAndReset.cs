/*
 * Holds the retail invoice form's document operations, all acting on the shared `_ChungTu` voucher
 * and the line-item DataTable of its first dependent voucher. Importing from Excel appends rows to
 * that table and then recomputes totals through `FillTongCong`. `Edit` checks the allowed edit
 * window, then wires the table's change events and switches the form to Modifying. `Reset` builds
 * a new invoice with a stock-issue voucher and binds its lines to the grid. It also clears the
 * totals and customer fields and switches to CreatingNew. `SaveAndPrint` and `CheckTienThuaThieu`
 * act on that state through save, print and payment checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using BasicForms;
using Vouchers;
using GeneralLibs;
using Lists;
using System.Data;
using System.Data.SqlClient;
using DataTable = System.Data.DataTable;
using Application = System.Windows.Forms.Application;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThueVAT : FrmBase
    {
        /// <summary>
        /// Asks for a workbook and adds one line per known goods code found on its active sheet.
        /// Row 1 is skipped as a header. Each later row reads the code from column 2, Value1 from
        /// column 3, Value4 from column 4 and, into Value8, column 5. Nothing is imported unless
        /// the used range has at least 4 columns.
        /// </summary>
        void ReadFromExcel()
        {
            // Both COM references are declared outside the try so the finally block can close and
            // release them even when opening or reading fails.
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Workbook wb = null;
            try
            {
                OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
                OpenFileDialog1.Filter = "Excel file|*.xlsx;*.xls";
                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string filePath = OpenFileDialog1.FileName;

                    excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

                    wb = excelApp.Workbooks.Open(filePath, 0, true, 5, "", "", true,
                    Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Worksheet ws = (Worksheet)wb.ActiveSheet;

                    // UsedRange starts at the first non-empty cell, so the row and column indexes
                    // below are relative to that range rather than to the sheet.
                    Range rg = ws.UsedRange;

                    if (rg.Columns.Count >= 4)
                    {
                        // Keys are the codes that produced no line, with duplicates added only
                        // once, so each missing code is reported a single time.
                        Hashtable hs = new Hashtable();

                        for (int r = 2; r <= rg.Rows.Count; r++)
                        {
                            try
                            {
                                // Every cell read below has its own empty catch, so an unreadable
                                // or non-numeric cell leaves its value at the default: an empty
                                // code or 0.
                                string ma = "";
                                decimal value1 = 0, value4 = 0;
                                decimal value5 = 0;
                                VatTuHangHoa VTHH = null;
                                try
                                {
                                    // The displayed Text is used for the code so that formatted
                                    // codes keep their shown form; the numeric columns use Value2
                                    // instead.
                                    ma = (rg.Cells[r, 2] as Range).Text.ToString().Trim();
                                }
                                catch (Exception exx) { }
                                try
                                {
                                    value1 = Convert.ToDecimal((rg.Cells[r, 3] as Range).Value2.ToString().Trim());
                                }
                                catch (Exception exx) { }
                                try
                                {
                                    value4 = decimal.Parse((rg.Cells[r, 4] as Range).Value2.ToString().Trim());
                                }
                                catch (Exception exx) { }
                                try
                                {
                                    value5 = decimal.Parse((rg.Cells[r, 5] as Range).Value2.ToString().Trim());
                                }
                                catch (Exception exx) { }

                                try
                                {
                                    // A failed lookup leaves VTHH null, and the row is then
                                    // handled as an unknown code.
                                    VTHH = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                                }
                                catch (Exception exx) { }



                                // A blank code with non-zero Value1 and Value4 stops with a
                                // message and skips the row; when either number is 0 the row
                                // counts as empty. The number shown is r - 2, so sheet row 5 is
                                // reported as 3.
                                if (ma == "" && value1 != 0 && value4 != 0)
                                {
                                    MessageBox.Show(string.Format("Mã thuốc ở dòng số {0} không hợp lệ", r - 2));
                                    continue;
                                }
                                // Only codes found in the goods list produce a line; unknown codes
                                // and blank rows fall through and are collected once each in hs;
                                // the non-empty ones are reported after the last row.
                                if (ma != "" && VTHH != null)
                                {
                                    DataRow dr = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                    dr["VatTuHangHoa1ID"] = VTHH.ID;
                                    dr["Value1"] = value1;
                                    dr["Value4"] = value4;
                                    dr["Value8"] = value5;
                                    // Value12 takes the list price stored on the goods record, not
                                    // a value from the sheet.
                                    dr["Value12"] = VTHH.GiaBia;
                                    // Adding the row fires the table's RowChanged and
                                    // ColumnChanged handlers if they are already attached.
                                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(dr);
                                }
                                else
                                {
                                    if (!hs.ContainsKey(ma)) hs.Add(ma, null);
                                }

                            }
                            catch (SqlException exxx)
                            {
                                // Inside the row loop, a database error or any other exception
                                // ends the whole import rather than just the row.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(exxx));
                            }
                            catch (Exception exxx)
                            {
                                if (exxx is CustomException) throw exxx;
                                // Non-custom exceptions are rethrown as plain Exception carrying
                                // only the message; the same wrapping is used by every method in
                                // this file.
                                throw new Exception(exxx.Message);

                            }
                        }
                        // Builds a comma-separated list of missing codes and leaves out the empty
                        // key. For example, keys "", "A1" and "B2" give "A1, B2", in hashtable
                        // order.
                        string maKhongCo = "";
                        foreach (object key in hs.Keys)
                            if (Convert.ToString(key) != "")
                                maKhongCo += (maKhongCo == "" ? "" : ", ") + Convert.ToString(key);
                        if (maKhongCo != "")
                            MessageBox.Show(String.Format("Không tìm thấy mã thuốc: {0}", maKhongCo));
                    }

                    // The workbook is closed without saving; it was opened read-only. The Excel
                    // application object is quit in the finally block.
                    wb.Close(false, filePath, true);
                    wb = null;

                }
            }
            catch (SqlException exx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exx));
            }
            catch (Exception exx)
            {
                if (exx is CustomException) throw exx;
                throw new Exception(exx.Message);
            }
            finally
            {
                // Reached with a live workbook only when an error occurred after opening, because
                // the normal path closes it and sets wb to null.
                if (wb != null) { try { wb.Close(false, Type.Missing, Type.Missing); } catch (Exception) { } }
                if (excelApp != null)
                {
                    try { excelApp.Quit(); } catch (Exception) { }
                    // Releasing the COM reference lets the Excel process end instead of staying
                    // alive in the background.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(excelApp))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                }
                // Totals are recomputed and the progress bar closed even when the dialog was
                // cancelled or an error occurred.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }


        }

        /// <summary>
        /// Checks that the current user may still edit this invoice, then puts the form into
        /// Modifying state. Users named SupAdmin, or with an Admin role key or value, skip every
        /// date check.
        /// </summary>
        void Edit()
        {
            try
            {
                // Totals are refreshed before any check, so they are current even when the edit is
                // refused.
                FillTongCong();
                // For stores whose upper-cased name contains this marker, editing is limited by a
                // fixed 22:00 cutoff instead of a day count.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        int gio = 22;
                        DateTime ngayhd = Convert.ToDateTime(_ChungTu.Ngay.Date);
                        DateTime currentdate = CommonLib.GetSystemDateTime();
                        DateTime ngaysosanh = DateTime.MinValue;
                        // Example: at 23:10 the cutoff is 22:00 today, so even today's invoice,
                        // dated at midnight, is blocked. At 10:00 the cutoff is midnight today, so
                        // today's invoice passes and yesterday's is refused. The server time from
                        // `GetSystemDateTime` is used here, while the day-count rule below uses
                        // the local clock.
                        if (currentdate.Hour >= gio) ngaysosanh = new DateTime(currentdate.Year, currentdate.Month, currentdate.Day, gio, 0, 0);
                        else ngaysosanh = new DateTime(currentdate.Year, currentdate.Month, currentdate.Day, 0, 0, 0);
                        if (ngayhd < ngaysosanh)
                            throw new CustomException(string.Format("Sau 22h, các hóa đơn sẽ không sửa được. Liên hệ với quản lý để biết thêm thông tin.", Config.NgayKhoaSuaHĐThangTruoc), ExceptionType.GeneralUserError);
                    }
                }
                else
                {
                    if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                    {
                        if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            // Only the date parts are compared.
                            DateTime ngayhd = _ChungTu.Ngay.Date;
                            DateTime currentdate = DateTime.Now.Date;
                            // Example: with 3 days allowed, an invoice dated the 1st can be edited
                            // through the 4th, since 1 + 3 = 4 is not less than 4. On the 5th it
                            // is refused.
                            if (ngayhd.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < currentdate)
                                throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }
                    else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                    {
                        if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            DateTime ngayhd = _ChungTu.Ngay.Date;
                            DateTime currentdate = DateTime.Now.Date;
                            if (ngayhd.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < currentdate)
                                throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }

                }


                FrmProgressBar.StartShowProgress();

                // Called on the voucher before the usage log entry is written and before the line
                // table's events are wired.
                _ChungTu.BoGhiSo();
                // Writes an "edit" entry to the usage log, naming the document type, number and
                // date.
                NhatKySuDung.Insert2DB("Sửa", _ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                // These handlers keep the form in step with line changes while modifying. `Reset`
                // attaches the same handlers to a newly created table.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(DataTable_RowDeleted);
                cmbMaHang.EditValue = null;
                SetEditState(EditState.Modifying);

            }
            catch (SqlException exx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exx));
            }
            catch (Exception exx)
            {
                if (exx is CustomException) throw exx;
                throw new Exception(exx.Message);

            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }


        }

        /// <summary>
        /// Replaces the current document with a blank retail invoice and one stock-issue voucher.
        /// `changeSoPhieu` controls whether a new invoice number is generated into `txtSo`.
        /// </summary>
        void Reset(bool changeSoPhieu)
        {
            try
            {
                int rowCount = 0;
                if (customGridKhoanMuc.DataSource is DataTable) rowCount = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                // The walk-in customer is looked up by name. If no customer with that name exists,
                // `cmbDoiTuong` keeps its previous value.
                DoiTuongNghiepVu KH = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (KH != null)
                {
                    cmbDoiTuong.EditValue = KH.ID;
                }
                cmbTenKH.EditValue = null;
                txtSDT.Text = "";

                FrmProgressBar.StartShowProgress();

                cmbMaHang.Focus();
                // Creates the invoice from the HoaDonBanLe document type, and loads its dependent
                // vouchers before the stock-issue voucher is added to them.
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                ChungTu phieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                Kho k1 = null;
                // The stock-issue number is generated only when a warehouse is selected. Example:
                // for warehouse code K01 the prefix is "K01/XL/" with a 7-digit sequence. An id
                // that is not found falls back to the PhieuNhapKho sequence with prefix "XL".
                if (cmbKho.EditValue is Guid)
                {
                    k1 = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    if (k1 != null) phieuXuatKho.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, k1.Ma + "/XL/", 7, true);
                    else phieuXuatKho.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);

                }

                _ChungTu.DanhSachChungTuPhuThuoc.Add(phieuXuatKho);
                phieuXuatKho.LoadKhoanMuc();
                // The grid is bound to the new voucher's line table, so from here on grid edits go
                // straight into that table.
                customGridKhoanMuc.DataSource = phieuXuatKho.DanhSachKhoanMuc.DataTable;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(DataTable_RowDeleted);

                cmbMaHang.EditValue = null;


                // When false, `txtSo` keeps its current text.
                if (changeSoPhieu)
                {
                    // Stores whose name contains QUAMEVIA get an empty invoice number to be typed in
                    // by hand.
                    if (!_Store.Ten.ToUpper().Contains("QUAMEVIA")) txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    else
                    {
                        txtSo.Text = "";
                    }

                }
                // The invoice date is taken from `GetSystemDateTime` rather than the local clock.
                dateNgay.EditValue = CommonLib.GetSystemDateTime();
                txtTongDauHang.EditValue = 0m;
                txtTongChietKhau.EditValue = 0m;
                txtTongGiaBia.EditValue = 0m;
                txtTongSoTien.EditValue = 0m;
                txtSoTienKhachDua.EditValue = 0m;
                txtSoTienTraLai.EditValue = 0m;

                // Pushes the zeroed totals and an empty line table to any open customer-display
                // form. Errors are swallowed so that a display problem cannot stop the reset.
                try
                {
                    FormCollection fc = Application.OpenForms;
                    foreach (Form frm in fc)
                    {
                        if (frm is FrmEditHoaDonBanLe_ForShow)
                        {
                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object>() { txtTongDauHang.EditValue, txtTongSoTien.EditValue, txtSoTienKhachDua.EditValue, txtSoTienTraLai.EditValue }, new DataTable() { });
                        }
                    }
                }
                catch (Exception exx)
                {

                }

                // The form is switched to CreatingNew after the values are cleared, and before the
                // company and tax fields below are emptied.
                SetEditState(EditState.CreatingNew);

                FrmProgressBar.FinishShowProgress();

                cmbTimKiem.EditValue = null;
                txtCty.EditValue = "";
                txtMST.EditValue = "";
                txtDiaChi.EditValue = "";
                txtSTK.EditValue = "";
                txtNganHang.EditValue = "";
                txtEmail.EditValue = "";

                cmbMaHang.Focus();
                cmbMaHang.Select();

                // Number formats are applied last, after every total has been set back to 0.
                SetNumberDisplayFormat();
            }
            catch (SqlException exx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exx));
            }
            catch (Exception exx)
            {
                if (exx is CustomException) throw exx;
                throw new Exception(exx.Message);

            }
        }

        /// <summary>
        /// Does nothing unless the form is creating or modifying a document. Printing happens only
        /// when `Save` reports success.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (Save()) Print();
                }
            }
            catch (SqlException exx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exx));
            }
            catch (Exception exx)
            {
                if (exx is CustomException) throw exx;
                throw new Exception(exx.Message);
            }
        }

        /// <summary>
        /// Returns true when the amount paid covers the total, and false when either field does not
        /// hold a decimal. Example: 100000 paid against 95000 gives true, while an empty paid field
        /// gives false.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)txtSoTienKhachDua.EditValue >= (decimal)txtTongSoTien.EditValue)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (SqlException exx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exx));
            }
            catch (Exception exx)
            {
                if (exx is CustomException) throw exx;
                throw new Exception(exx.Message);

            }
        }


    }

}
