/*
 * Builds the Excel exports of the current sale's item grid, imports item lines from a chosen
 * workbook into the first dependent document's item table, and runs the edit, reset,
 * save-and-print, cash-check and total-based discount steps of the retail invoice form. The
 * exports read _GridDataSouce row by row and fill tables prepared by ExportToExcel; the import and
 * the discount step both write into _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc, the same
 * table that Reset binds to the grid. Edit and Reset attach the ColumnChanged, RowChanged and
 * RowDeleted handlers to that table, so rows added later by the import pass through those
 * handlers. Most methods turn a SqlException into a CustomException, rethrow a CustomException
 * unchanged and rewrap any other exception as a plain Exception that keeps only the message.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BasicForms;
using ListForms;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using Vouchers;
using Lists;
using BanHang;
using KhuyenMai;


namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau : FrmBase
    {
        #region Export Excel
        /// <summary>
        /// Exports a short item template with one row per grid line: item code, Value1, Value4 and
        /// Value8, in that column order, into the prepared "MauNhapHoaDon" table. This is the same
        /// column order that ReadFromExcel reads from columns 2 to 5, so an exported sheet can be
        /// read back in.
        /// </summary>
        protected void ExportExcel()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            DataTable dtDanhMucHangHoa = ds.Tables["DanhMucHangHoa"];
            DataTable dtMauNhapHoaDon = ds.Tables["MauNhapHoaDon"];

            string Ma = "", NhomHang = "", Ten = "";
            decimal Gia = 0, Soluong = 0, GiaNhap=0,ck=0, GiaBia=0;

            // A grid row whose item ID does not resolve to a known item is skipped without any
            // error, so the export can have fewer rows than the grid.
            foreach (DataRow dr in _GridDataSouce.Rows)
            {
                VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                if (vt != null)
                {
                    Ma = vt.Ma;
                    NhomHang = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                    Ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                    GiaBia = (decimal)dr["Value12"];
                    Soluong = (decimal)dr["Value1"];
                    Gia = (decimal)dr["Value4"];
                    ck = (decimal)dr["Value8"];

                    try
                    {
                        // The values are added by position, so the prepared table must have its
                        // columns in this order. A type or column-count mismatch is rethrown with
                        // only its message.
                        dtMauNhapHoaDon.Rows.Add(new object[] { Ma, 
                                                                Soluong, 
                                                                Gia, 
                                                                ck 
                                                                });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            // The file name joins the invoice number, the business name from Config and the
            // customer text shown in the combo. For example, "BL001", "ABC" and "Khách lẻ" give
            // "BL001-ABC-Khách lẻ".
            String sFileName = String.Format("{0}-{1}-{2}",
                txtSo.Text,
                Config.TenDoanhNghiep,
                cmbDoiTuong.Text);
            try
            {
                // The progress form is opened just before the export and closed in finally, so it
                // also closes when the export throws.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(dtMauNhapHoaDon, sFileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Exports every grid line with name, unit, quantities and amounts under a three-line
        /// header, then appends a total row. The table layout depends on the current store's name:
        /// one layout includes the unit column (8 values), the other leaves it out (7 values).
        /// Unlike ExportExcel, the price written here comes from Value12, not Value4.
        /// </summary>
        protected void ExportExcelFullInfo()
        {
            DataTable dt = null;
            // This check depends on the store name text. When the upper-cased name contains the
            // checked substring, the else branch uses the "KhoanMucChungTuDorriLia" table, which
            // has no unit column.
            if (!DanhMucStore.CurrentStore().Ten.ToUpper().Contains("TTSHN"))
            {
                DataSet ds = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref ds);
                dt = ds.Tables["KhoanMucChungTu"];
                string Ma = "", Ten = "", Donvitinh=""; decimal Soluong = 0, Gia = 0, GiaNhap=0,ck=0, ThanhTien = 0;
                foreach (object row in _GridDataSouce.Rows)
                {
                    DataRow dr = (DataRow)row;
                    try
                    {
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        // If the item lookup returns null, this dereference throws. The catch
                        // rewraps it, so one unknown item aborts the whole export and nothing is
                        // written.
                        Ma = vt.Ma;
                        Ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        Donvitinh = vt.DonViTinh;
                        Soluong = (decimal)dr["Value1"];
                        Gia = (decimal)dr["Value12"];
                        ck = (decimal)dr["Value8"];
                        GiaNhap = (decimal)dr["Value6"];
                        ThanhTien = (decimal)dr["Value7"];

                        // The values are added by position: code, name, unit, Value1, Value12,
                        // Value8, Value6, Value7. They must match the column order of the prepared
                        // "KhoanMucChungTu" table.
                        dt.Rows.Add(new object[] { 
                        Ma, 
                        Ten, 
                        Donvitinh,
                        Soluong,
                        Gia,
                        ck,
                        GiaNhap,
                        ThanhTien
                        });

                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // The total row places the label in the name column and the document's SoTienNT in
                // the last column. It shows the stored document amount, not a sum of the Value7
                // cells added above.
                dt.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT });
            }
            else
            {
                DataSet ds = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref ds);
                dt = ds.Tables["KhoanMucChungTuDorriLia"];
                string Ma = "", Ten = "", Donvitinh = ""; decimal Soluong = 0, Gia = 0, GiaNhap = 0, ck = 0, ThanhTien = 0;
                foreach (object row in _GridDataSouce.Rows)
                {
                    DataRow dr = (DataRow)row;
                    try
                    {
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        Ma = vt.Ma;
                        Ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        Soluong = (decimal)dr["Value1"];
                        Gia = (decimal)dr["Value12"];
                        ck = (decimal)dr["Value8"];
                        GiaNhap = (decimal)dr["Value6"];
                        ThanhTien = (decimal)dr["Value7"];

                        // This is the same order as the other branch but without the unit column,
                        // so there are seven values.
                        dt.Rows.Add(new object[] { 
                        Ma, 
                        Ten, 
                        Soluong,
                        Gia,
                        ck,
                        GiaNhap,
                        ThanhTien
                        });

                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // The total row has seven values here, so the amount lands in the last column of
                // this narrower table.
                dt.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, _ChungTu.SoTienNT });
            }
            DoiTuongNghiepVu dituong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // These three strings become the sheet header: the upper-cased document type name, the
            // number with the date in Vietnamese format, and the partner's name. If the partner ID
            // does not resolve, dituong is null and building the third string throws before
            // anything is exported.
            string[] headerRow = new string[] 
                {
                    DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                    string.Format("Số: {0} - Ngày: {1}", 
                        _ChungTu.So,
                        _ChungTu.Ngay.ToVnFormat()),
                    string.Format("Đối tác: {0}",
                        dituong.Ten)
                };

            String sFileName = String.Format("{0}-{1}-{2}",
                txtSo.Text,
                Config.TenDoanhNghiep,
                cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(headerRow, dt, sFileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region Read From Excel

        /// <summary>
        /// Lets the user pick a workbook and appends one item line per valid data row of its active
        /// sheet to the first dependent document's item table. Sheet row 1 is taken as the header.
        /// Column 2 is the item code, column 3 is Value1, column 4 is Value4 and column 5 is
        /// Value8. Value12 is filled from the item's own GiaBia. Rows are appended to the lines
        /// already present; existing lines are not replaced.
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {
                //Hien thi control chon file.
                OpenFileDialog dlg = new OpenFileDialog();
                // Both .xlsx and .xls files can be chosen. Cancelling the dialog skips all
                // reading, but the outer finally still runs FillTongCong and closes the progress
                // form.
                dlg.Filter = "Excel file|*.xlsx;*.xls";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    String filename = dlg.FileName;

                    //Tach bo du lieu vao worksheet
                    Microsoft.Office.Interop.Excel.ApplicationClass app = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    Microsoft.Office.Interop.Excel._Workbook workbook = null;
                    try
                    {
                    // The third argument opens the workbook read-only, so the source file is never
                    // changed. The finally block below closes it without saving.
                    workbook = app.Workbooks.Open(filename, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);

                    Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;

                    // Cells are indexed relative to UsedRange. If the sheet's used area does not
                    // start at column A and row 1, the column numbers read below shift with it.
                    Microsoft.Office.Interop.Excel.Range range = worksheet.UsedRange;

                    // Sheets with fewer than four used columns are ignored with no message. Column
                    // 5 is still read when present; if it is absent, that read fails and Value8
                    // stays 0.
                    if (range.Columns.Count >= 4)
                    {
                        Hashtable hash = new Hashtable();
                        // The loop starts at 2 so the header row is skipped. Each row is handled
                        // on its own, and a bad cell only affects that row.
                        for (int row = 2; row <= range.Rows.Count; row++)
                        {
                            try
                            {
                                string Ma = "";
                                decimal SoLuongPhieu = 0, GiaPhieu = 0, ckPhieu = 0;
                                VatTuHangHoa vt = null;
                                try
                                {
                                    // Each cell is read in its own try block, so an empty or
                                    // non-numeric cell leaves that value at its default of "" or 0
                                    // and the row is still processed.
                                    Ma = (((Microsoft.Office.Interop.Excel.Range)range.Cells[row, 2]).Text).ToString().Trim();
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    // The quantity goes through Convert.ToDecimal and the price
                                    // and discount through decimal.Parse, both with the current
                                    // culture. A null Value2 throws on ToString, and the value
                                    // stays 0.
                                    SoLuongPhieu = System.Convert.ToDecimal(((Microsoft.Office.Interop.Excel.Range)range.Cells[row, 3]).Value2.ToString().Trim());
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    GiaPhieu = decimal.Parse(((Microsoft.Office.Interop.Excel.Range)range.Cells[row, 4]).Value2.ToString().Trim());
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    ckPhieu = decimal.Parse(((Microsoft.Office.Interop.Excel.Range)range.Cells[row, 5]).Value2.ToString().Trim());
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    vt = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", Ma);
                                }
                                catch (Exception ex) { }

                                // A row with a blank code but a nonzero quantity and a nonzero
                                // price produces a message and is skipped. The number shown is the
                                // sheet row minus 2, so sheet row 5 is reported as 3.
                                if (Ma == "" && SoLuongPhieu != 0 && GiaPhieu != 0)
                                {
                                    MessageBox.Show(String.Format("Mã hàng ở dòng số {0} không hợp lệ", row - 2));
                                    continue;
                                }

                                // A line is added only when the code matches an item by its Ma
                                // property. A row with a blank code and a zero quantity or price,
                                // or with a code that matches no item, goes to the else branch
                                // without any message.
                                if ((Ma != "") && (vt != null))
                                {
                                    DataRow new_row_hh = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                    new_row_hh["VatTuHangHoa1ID"] = vt.ID;
                                    new_row_hh["Value1"] = SoLuongPhieu;
                                    new_row_hh["Value4"] = GiaPhieu;
                                    new_row_hh["Value8"] = ckPhieu;
                                    // Value12 is taken from the item's current GiaBia, not from
                                    // the sheet.
                                    new_row_hh["Value12"] = vt.GiaBia;
                                    
                                    // Adding the row to the item table fires the RowChanged
                                    // handler attached in Edit or Reset.
                                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(new_row_hh);
                                }
                                else
                                {
                                    // Unmatched codes are collected once each; the ContainsKey
                                    // check is needed because Hashtable.Add throws on a duplicate
                                    // key.
                                    if (!hash.ContainsKey(Ma)) hash.Add(Ma, null);
                                    continue;
                                }

                            }
                            catch (SqlException ex)
                            {
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;
                                throw new Exception(ex.Message);
                            }
                        }
                    }
                    }
                    finally
                    {
                        // The workbook is closed without saving and Excel is told to quit, even
                        // when reading fails part way through.
                        if (workbook != null) workbook.Close(false, filename, true);
                        app.Quit();
                    }
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // FillTongCong runs in finally, so the totals are refreshed after a partial
                // import, after a failure and after a cancelled dialog.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }
        }

        #endregion

        #region Logic Button

        /// <summary>
        /// Reopens a saved document for editing. It checks the edit time limit, calls BoGhiSo on
        /// the document, hooks the item table's change events and switches the form to Modifying.
        /// </summary>
        private void Edit()
        {
            try
            {
                //Check sửa hóa đơn theo số ngày cấu hình.
                if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    // Users with the user name "SupAdmin", or with "Admin" as a key or a value in
                    // their role list, bypass the age limit entirely.
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Only the date parts are compared, so the limit counts whole calendar
                        // days.
                        DateTime sNgay = _ChungTu.Ngay.Date;
                        DateTime sNgayhientai = System.DateTime.Now.Date;
                        // For example, with a limit of 3 and a document date of the 10th: on the
                        // 13th, the 13th is not before the 13th, so editing is allowed; on the
                        // 14th, the exception is thrown.
                        if (sNgay.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < sNgayhientai)
                            throw new CustomException(String.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.InvalidInputInfo);
                    }
                }
                else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    // A limit of 0 uses the same rule, so only documents dated today can be
                    // edited. A negative limit skips the check.
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime sNgay = _ChungTu.Ngay.Date;
                        DateTime sNgayhientai = System.DateTime.Now.Date;
                        if (sNgay.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < sNgayhientai)
                            throw new CustomException(String.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.InvalidInputInfo);
                    }
                }
                FrmProgressBar.StartShowProgress();
                // BoGhiSo is called before the handlers are attached and the state changes, so if
                // it throws, the form stays in its previous state.
                _ChungTu.BoGhiSo();

                // These handlers are attached to the current first dependent document's table.
                // Reset attaches them again to the new table it creates.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                cmbMaHang.EditValue = null;

                SetEditState(EditState.Modifying);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Discards the current sale and prepares a fresh invoice with a new dependent stock-issue
        /// document. When lines exist, it may ask for a password and then offer to save first; it
        /// also resets the customer, number, date, totals and member-card fields.
        /// </summary>
        private void Reset()
        {
            try
            {
                // -- Cho phép mở xóa hàng cần quét thẻ
                // -- Nếu người sử dụng là Admin, SupAdmin --> Được phép xóa
                // -- Nếu người sử dụng là nhóm User và Sup thì phải bật form Xác nhận mật khẩu. Nếu mật khẩu đúng --> Được phép xóa

                int nGridCount = 0;
                // The grid's row count decides whether the password check and the save prompt
                // apply. An empty grid skips both.
                if (customGridKhoanMuc.DataSource is DataTable)
                    nGridCount = ((DataTable)customGridKhoanMuc.DataSource).Rows.Count;

                bool IsSelectRowIn = true;
                // Confirmation is needed only while editing or creating with at least one line,
                // and only when Config forbids clearing without a card scan. Users with the
                // "Admin" role or the "SupAdmin" user name pass directly; anyone else must confirm
                // in FrmVerifiedPassword.
                if ((_EditState == EditState.Modifying || _EditState == EditState.CreatingNew) && nGridCount > 0)
                {
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                            IsSelectRowIn = true;
                        }
                        else
                        {
                            FrmVerifiedPassword _frmVerifiedPassword = new FrmVerifiedPassword();
                            if (_frmVerifiedPassword.ShowDialog() == DialogResult.OK)
                                IsSelectRowIn = true;
                            else
                                IsSelectRowIn = false;
                        }
                    }
                    else
                    {
                        IsSelectRowIn = true;
                    }
                }
                // A cancelled password dialog leaves the current sale untouched.
                if (IsSelectRowIn == false) return;

                #region Hỏi ghi sổ trước khi lên đơn hàng mới
                // Nếu cấu hình, kiểm tra xem đã ghi sổ hóa đơn hiện tại chưa?
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep && !_ChungTu.GhiSo && nGridCount > 0)
                {
                    // Answering Yes saves first, and a failed save stops the reset. Answering No
                    // writes a usage-log entry listing the invoice number, the total text and the
                    // names of the discarded items.
                    if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (!Save())
                        {
                            return;
                        }
                    }
                    else
                    {
                        //Insert Log xóa hóa đơn
                        ChungTu ct = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        string strHoaDonTemp = "";
                        foreach (KhoanMucChungTu kmct in ct.DanhSachKhoanMuc)
                        {
                            VatTuHangHoa TemPVTHH = Lists.DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID);
                            if (TemPVTHH != null)
                            {
                                // Each item name is followed by " | ". Lines whose item cannot be
                                // found are left out of the log text.
                                strHoaDonTemp = strHoaDonTemp + TemPVTHH.Ten + " | ";
                            }
                        }
                        NhatKySuDung.Insert2DB("Xóa ", String.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), strHoaDonTemp));
                    }
                }
                #endregion

                FrmProgressBar.StartShowProgress();
                // The customer is reset to the entry named "Khách lẻ" if one exists; otherwise the
                // previous customer value stays selected.
                DoiTuongNghiepVu dt_khach = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (dt_khach != null)
                {
                    cmbDoiTuong.EditValue = dt_khach.ID;
                }
                cmbMaHang.Focus();
                // A new invoice is created, its dependent documents are loaded, and a stock-issue
                // document is created and added to them. It becomes index 0, which every other
                // method here uses as the item table.
                _ChungTu = _DanhSachChungTu.CreateNew((LoaiChungTu)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                ChungTu ctxuat = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew((LoaiChungTu)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));

                chkThanhToanQuaThe.Checked = false;

                Store curStore = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                Kho kho = null;
                // The stock-issue number is generated only when a warehouse is selected. The
                // prefix depends on the store name and on whether the selected warehouse ID
                // resolves: either the warehouse code with a suffix, or a fixed prefix under the
                // "PhieuNhapKho" type.
                if (cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    // curStore comes from Config.StoreID; if that store is not found, this line
                    // throws.
                    if (curStore.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        if (kho != null)
                            ctxuat.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "PXBL", 7, true);
                        else
                            ctxuat.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "PNBL", 7, true);
                    }
                    else
                    {
                        if (kho != null)
                            ctxuat.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/", 7, true);
                        else
                            ctxuat.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                    }
                }
                _ChungTu.DanhSachChungTuPhuThuoc.Add(ctxuat);

                ctxuat.LoadKhoanMuc();

                // The grid is bound to the new dependent document's item table before the change
                // handlers are attached.
                customGridKhoanMuc.DataSource = ctxuat.DanhSachKhoanMuc.DataTable;

                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);
                cmbMaHang.EditValue = null;
                String TienThanh = CommonLib.TaoTienToSoPhieuTheoChuan("BL");

                // The invoice number uses the warehouse-code prefix only for the store-name match
                // with a resolved warehouse; every other case calls the overload without a prefix.
                if (curStore.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                dateNgay.EditValue = CommonLib.GetSystemDateTime();
                txtTongSoLuong.EditValue = 0M;
                txtTongChietKhau.EditValue = 0M;
                txtTongGiaBia.EditValue = 0M;
                txtTongSoTien.EditValue = 0M;
                txtSoTienKhachDua.EditValue = 0M;
                txtSoTienTraLai.EditValue = 0M;

                _ChungTu.GhiSo = false;

                // reset the ma the thanh vien
                this.txtTheThanhVienPassword.Text = "";
                this.cmbTheThanhVien.EditValue = null;
                this.cmbTheThanhVien.Text = "";
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblHangThe.Text = "";
                this._PhanTramCK = 0;


                // The state is switched to CreatingNew last, after all fields are reset. The
                // progress form is closed only on this success path.
                SetEditState(EditState.CreatingNew);
                FrmProgressBar.FinishShowProgress();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Prints only after Save returns true, and only while creating or modifying. In any other
        /// state, nothing happens.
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
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Saves and prints the foreign-language layout. For stores whose name matches, it prints
        /// two copies, and it also prints two copies without saving when the form is not editing.
        /// Other stores get one copy after a successful save and nothing outside editing.
        /// </summary>
        protected void SaveAndPrintForeignLanguage()
        {
            try
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        if (Save())
                        {
                            PrintForeignLanguage(false);
                            PrintForeignLanguage(false);
                        }
                    }
                    else
                    {
                        PrintForeignLanguage(false);
                        PrintForeignLanguage(false);
                    }
                }
                else
                {
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        if (Save()) PrintForeignLanguage(false);
                    }
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when the cash given covers the invoice total, comparing both amounts
        /// rounded to whole units. For example, a total of 150,400.6 rounds to 150,401 and a
        /// payment of 150,400.4 rounds to 150,400, so the result is false.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                decimal TongSoTien = 0, SoTienKhachDua = 0, SoTienThieu = 0;
                TongSoTien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                SoTienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);

                // SoTienThieu is always 0 here, so the comparison is just the rounded amount given
                // against the rounded total.
                if (Math.Round(SoTienKhachDua + SoTienThieu, 0) < Math.Round(TongSoTien, 0)) return false;
                return true;
            }
            catch (Exception ex)
            {
                // The second block runs only when the first one throws; the error is shown and
                // logged first.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            try
            {
                // The fallback compares the raw EditValues and returns false unless both are
                // decimals.
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if (Math.Round((decimal)txtSoTienKhachDua.EditValue, 0) < Math.Round((decimal)txtTongSoTien.EditValue, 0)) return false;
                    return true;
                }
                return false;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }

        }

        #endregion

        #region KhuyenMai


        /// <summary>
        /// Applies a discount based on the invoice total to every line, only for new invoices and
        /// only when Config enables it. A total from 500,000 to 1,000,000 inclusive sets each
        /// line's Value8 to 5. A total above 1,000,000 up to 3,000,000 sets it to 10. Any other
        /// total leaves Value8 unchanged, so 3,000,001 keeps whatever values the lines already had.
        /// </summary>
        private void KhuyenMaiTheoTongTienHoaDon()
        {
            try
            {
                Store curStore = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                String strStoreName = curStore.Ten.ToUpper();
                // The store lookup runs before this state check, so a missing store throws even
                // when the method would have returned early.
                if (_EditState != EditState.CreatingNew) return;
                if (Config.MoChietKhauTheoTongTienHoaDon == DuocPhepMoChietKhauTheoTongTienHoaDon.DuocPhep)
                {
                    decimal decTongSoTien = 0;
                    // A total that is not a decimal counts as 0, which falls below the lowest tier
                    // and applies no discount.
                    if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue is decimal)
                        decTongSoTien = (decimal)txtTongSoTien.EditValue;

                    if (500000M <= decTongSoTien && decTongSoTien <= 1000000M)
                    {
                        foreach (KhoanMucChungTu item in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            // Every line is overwritten, including any Value8 entered by hand or
                            // imported from Excel.
                            item.Value8 = 5M;
                        }
                    }
                    else if (1000000M < decTongSoTien && decTongSoTien <= 3000000M)
                    {
                        foreach (KhoanMucChungTu item in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            item.Value8 = 10M;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
