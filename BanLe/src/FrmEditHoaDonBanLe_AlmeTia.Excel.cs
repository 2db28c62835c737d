/*
 * Imports line items for a retail sale voucher from an Excel sheet, and guards putting that
 * voucher into edit mode. ReadFromExcel reads the sheet through Excel interop and looks up each
 * code in the item catalogue. It appends matched rows to the line-item table of the voucher's
 * first dependent voucher and reports unknown codes once the loop ends. Edit applies a configured
 * day limit to non-admin users, then calls BoGhiSo, hooks the line-item table's change events and
 * sets the form to Modifying. Both methods turn SqlException into CustomException and close the
 * progress bar in a finally block.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using Lists;
using Vouchers;
using _Excel = Microsoft.Office.Interop.Excel;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_AlmeTia : FrmBase
    {
        #region For Admin

        /// <summary>
        /// The sheet is read from row 2 on. Column 2 holds the item code, column 3 the quantity,
        /// column 4 the cost price and column 5 the selling price. FillTongCong sits in the outer
        /// finally, so it runs even when the dialog is cancelled or the import throws.
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Excel file|*.xlsx;*.xls";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();

                    string file = dialog.FileName;
                    _Excel.Application excelApp = new _Excel.Application();
                    _Excel.Workbook workbook = null;
                    try
                    {
                    // The third argument opens the workbook read-only, so the chosen file is never
                    // written to.
                    workbook = excelApp.Workbooks.Open(file, 0, true, 5, "", "", true, _Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    _Excel.Worksheet currentSheet = (_Excel.Worksheet)workbook.ActiveSheet;
                    // Cells indices are relative to the top-left cell of UsedRange, so the column
                    // numbers below match sheet columns only when the data starts in column A.
                    _Excel.Range xlRange = currentSheet.UsedRange;
                    if (xlRange.Columns.Count >= 4)
                    {
                        // Serves as a set of codes not found in the catalogue; only the keys are
                        // used, and they are unique.
                        Hashtable lstNonAndSuppliers = new Hashtable();
                        for (int i = 2; i <= xlRange.Rows.Count; i++)
                        {
                            try
                            {
                                string ma = "";
                                decimal soLuong = 0;
                                decimal donGiaVon = 0;
                                decimal donGiaBan = 0;
                                VatTuHangHoa vatTu = null;
                                // Each cell is parsed in its own try with errors ignored, so an
                                // empty or non-numeric cell leaves the default: an empty code or a
                                // zero amount. The code is read from the displayed Text, and the
                                // numbers from the raw Value2.
                                try { ma = (xlRange.Cells[i, 2] as _Excel.Range).Text.ToString().Trim(); }
                                catch (Exception) { }
                                try { soLuong = Convert.ToDecimal((xlRange.Cells[i, 3] as _Excel.Range).Value2.ToString().Trim()); }
                                catch (Exception) { }
                                try { donGiaVon = Decimal.Parse((xlRange.Cells[i, 4] as _Excel.Range).Value2.ToString().Trim()); }
                                catch (Exception) { }

                                try { donGiaBan = Decimal.Parse((xlRange.Cells[i, 5] as _Excel.Range).Value2.ToString().Trim()); }
                                catch (Exception) { }

                                // A failed lookup leaves vatTu null, which sends the row to the
                                // unknown-code list below.
                                try { vatTu = (VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma); }
                                catch (Exception) { }

                                // A row with no code but a nonzero quantity and cost is reported
                                // and skipped. The number shown is i - 2, so sheet row 5 is
                                // reported as 3. Blank rows with zero amounts fall to the else
                                // branch under the empty key, which the report leaves out.
                                if (ma == "" && soLuong != 0 && donGiaVon != 0)
                                {
                                    MessageBox.Show(string.Format("Mã thuốc ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }

                                if (ma != "" && vatTu != null)
                                {
                                    // The new row holds the item ID, quantity, cost price, selling
                                    // price and the item's GiaBia. Once Edit has attached its
                                    // handlers, adding the row raises RowChanged.
                                    DataRow row = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                    row["VatTuHangHoa1ID"] = (vatTu as DoiTuong).ID;
                                    row["Value1"] = soLuong;
                                    row["Value4"] = donGiaVon;
                                    row["Value8"] = donGiaBan;
                                    row["Value12"] = vatTu.GiaBia;
                                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                }
                                else
                                {
                                    // Hashtable.Add throws on a duplicate key, so without this
                                    // check a repeated unknown code would abort the whole import
                                    // through the catch below.
                                    if (!lstNonAndSuppliers.ContainsKey(ma))
                                        lstNonAndSuppliers.Add(ma, null);
                                }
                            }
                            catch (SqlException ex)
                            {
                                // Any exception in a row ends the whole import, not just that row,
                                // and rows already added stay in the table.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                // Non-custom exceptions are rethrown as a new Exception that keeps
                                // only the message.
                                if (ex is CustomException) throw ex;
                                else throw new Exception(ex.Message);
                            }
                        }

                        // For unknown codes A1 and B2 this builds "A1; B2; ", with a trailing
                        // separator. The order follows Hashtable enumeration, not sheet order.
                        string dsMaKhongCo = "";
                        foreach (object key in lstNonAndSuppliers.Keys)
                            if (key.ToString() != "")
                                dsMaKhongCo += key + "; ";
                        if (dsMaKhongCo != "")
                            MessageBox.Show(string.Format("Các mã thuốc sau không có trong danh mục: {0}", dsMaKhongCo));
                    }
                    }
                    finally
                    {
                    // The workbook is closed without saving, and Excel quit and released, also when
                    // reading fails. This runs only when the file dialog was confirmed.
                    if (workbook != null)
                        workbook.Close(false, file, true);
                    excelApp.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(excelApp))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                    }
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // Same mapping as the per-row catch: CustomException passes through, and other
                // exceptions keep only their message.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// The day-limit check runs first, so an expired voucher never reaches BoGhiSo or edit
        /// mode.
        /// </summary>
        private void Edit()
        {
            try
            {
                // control "SoNgayDuocPhepSuaHoaDon"
                // Nếu GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon = -1 => Vô hạn
                // Nếu = 0  => Chỉ sửa trong ngày
                // Nếu > 0 => có thể sửa trong số ngày đó
                if (GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    // The user is exempt when the user name is SupAdmin or "Admin" appears as a
                    // key or a value in RoleList. Negative settings, such as -1, match neither
                    // branch, so no limit applies.
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Only the date parts are kept, so whole calendar days are compared.
                        DateTime _tmp = _ChungTu.Ngay.Date;
                        DateTime d2 = DateTime.Now.Date;
                        // Example with a limit of 3: a voucher dated three days before today gives
                        // today, which is not earlier, so editing is allowed. One dated four days
                        // before gives yesterday and throws.
                        if (_tmp.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon) < d2) throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                    }
                }
                else if (GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime _tmp = _ChungTu.Ngay.Date;
                        DateTime d2 = DateTime.Now.Date;
                        // Here the window is 0 days, so a voucher can be edited on its own date
                        // only.
                        if (_tmp.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon) < d2) throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                    }
                }

                FrmProgressBar.StartShowProgress();

                // BoGhiSo is called only after the limit check has passed, and before any handler
                // is attached.
                _ChungTu.BoGhiSo();

                // The handlers are attached after BoGhiSo, so any table changes it makes do not
                // reach them. After this point, both user edits and rows added by ReadFromExcel
                // raise them.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);
                cmbMaHang.EditValue = null;

                // SetEditState is the last step, so if anything above throws, it is not called and
                // the form is not put into Modifying.
                SetEditState(EditState.Modifying);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, including when the day-limit check throws.
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion
    }
}
